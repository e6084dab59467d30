/*
 * Builds the view model for the psychosocial-background form around one `PsychosozialesUmfeld`
 * record taken from the parent data sheet. It also offers a command that copies values from an
 * earlier examination. That command loads all of the patient's appointments for this record type
 * and keeps those before the current examination date, newest first. It then lets the user pick
 * one in a dialog and copies the chosen record's values into the current one. A chosen appointment
 * that has no record attached yet gets one looked up from the full appointment list. Validation
 * always succeeds.
 */
using System;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen.PsychosozUmfeld;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Allgemein.Auflistungen;


namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmPsychosozialesUmfeld : VmEingabeUntermaskenUnabhaengigBasis
    {

        #region Auswahllisten

        /// <summary>
        /// The choice lists are loaded once per instance and exposed through getter-only
        /// properties.
        /// </summary>
        private readonly AbhaengigkeitListe _lstPsysozAbhaengigkeit = Abhaengigkeit.ladeListe();
        public AbhaengigkeitListe lstPsysozAbhaengigkeit { get { return _lstPsysozAbhaengigkeit; } }

        private readonly AusbildungsstandListe _psysozAusbildung = Ausbildungsstand.ladeListe();
        public AusbildungsstandListe psysozAusbildung { get { return _psysozAusbildung; } }

        private readonly BerufstaetigkeitListe _psysozBeruf = Berufstaetigkeit.ladeListe();
        public BerufstaetigkeitListe psysozBeruf { get { return _psysozBeruf; } }

        private readonly SoziokulturellerHintergrundListe _psysozFamilie = SoziokulturellerHintergrund.ladeListe();
        public SoziokulturellerHintergrundListe psysozFamilie { get { return _psysozFamilie; } }

        private readonly LebenssituationListe _psysozLeben = Lebenssituation.ladeListe();
        public LebenssituationListe psysozLeben { get { return _psysozLeben; } }

        private readonly SchulbesuchListe _psysozSchule = Schulbesuch.ladeListe();
        public SchulbesuchListe psysozSchule { get { return _psysozSchule; } }

        private readonly StaatlicheHilfeListe _psysozStaatlich = StaatlicheHilfe.ladeListe();
        public StaatlicheHilfeListe psysozStaatlich { get { return _psysozStaatlich; } }

        private readonly SchulerfolgListe _psysozVersetzt = Schulerfolg.ladeListe();
        public SchulerfolgListe psysozVersetzt { get { return _psysozVersetzt; } }
        #endregion

        #region Eigenschaften mit Exemplarvariablen
        public DateTime? untersuchungsdatumNullable
        {
            get
            {
                return psychosozialesUmfeld.untersuchungsdatum;
            }
            set
            {
                // As in the other forms, the stored date is whatever `setzeUntersuchungsdatum`
                // returns for old date, new value and record, not the raw `value`.
                psychosozialesUmfeld.untersuchungsdatum = setzeUntersuchungsdatum(psychosozialesUmfeld.untersuchungsdatum, value, psychosozialesUmfeld);
                HinweisEigenschaftGeaendert("untersuchungsdatumNullable");

            }

        }
        #endregion

        #region Eigenschaften
        private PsychosozialesUmfeld _psychosozialesUmfeld;
        public PsychosozialesUmfeld psychosozialesUmfeld
        {
            get { return _psychosozialesUmfeld; }
            set { _psychosozialesUmfeld = value; }

        }
        #endregion

        #region RelayCommand

        private RelayCommand _kommandoUebernahme;
        public RelayCommand kommandoUebernahme
        {
            get
            {
                // The command is built lazily on first access and then reused, so it always runs
                // `uebernehmeFruehereWerte`.
                if (_kommandoUebernahme == null)
                {
                    _kommandoUebernahme = new RelayCommand(uebernehmeFruehereWerte);
                }

                return _kommandoUebernahme;

            }

        }
        #endregion

        #region Konstruktor

        public VmPsychosozialesUmfeld(VmDatenblatt vmDatenblattUebergeordnet)
        {
            psychosozialesUmfeld = aktualisiereVM<PsychosozialesUmfeld>(vmDatenblattUebergeordnet);

        }
        #endregion

        #region Überscheibung Funktionen

        /// <summary>
        /// The order matters: the candidate list is loaded first, then checked for null, then
        /// sorted, and only then is the selection dialog shown.
        /// </summary>
        private void uebernehmeFruehereWerte()
        {
            ladeListeTermineUntermaske();

            // When no candidate list was produced, the method ends quietly and no dialog appears.
            if (lstDatenUebernahme == null)
            {
                return;
            }

            // Descending sort puts the most recent earlier examination at the top of the dialog.
            lstDatenUebernahme.sortiereListeDatum(AuflistungenAllgemein.richtungSortierung.Absteigend);

            uebernehmeUntersuchung();
        }

        private void ladeListeTermineUntermaske()
        {
            // The handler is a static field on `BasisUntersuchungsdatenPatient` that every
            // instance shares, and it is set before the list is loaded.
            BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme = PsychosozialesUmfeld.ladeDaten;

            // The appointments are restricted to this record type and to the current record's
            // patient number.
            lstTermineUntermaske = ladeTerminListeAllerUntersuchungen(_vmDatenblattUebergeordnet, typeof(PsychosozialesUmfeld), psychosozialesUmfeld.patnummer);
            // Only appointments earlier than the current record's date remain as copy candidates.
            lstDatenUebernahme = lstTermineUntermaske.filtereFruehereTermine(psychosozialesUmfeld.untersuchungsdatum);
        }

        private void setzeAusgewaehlterDatensatzUebernahme(Termin terminUebernahme)
        {

            if (terminUebernahme != null)
            {
                _ausgewaehlterDatensatzUebernahme = terminUebernahme.psychosozialesUmfeld;

                // A chosen appointment without an attached record gets one from the full
                // appointment list, looked up by its date. The record is stored on the appointment
                // and the appointment is added to the candidate list.
                if (_ausgewaehlterDatensatzUebernahme == null)
                {
                    _ausgewaehlterDatensatzUebernahme = lstTermineUntermaske.holeTermin(terminUebernahme.untersuchungsDatum).psychosozialesUmfeld;
                    terminUebernahme.psychosozialesUmfeld = (PsychosozialesUmfeld)_ausgewaehlterDatensatzUebernahme;
                    lstDatenUebernahme.fuegeHinzuOriginal(terminUebernahme);
                }
            }
            else
            {
                // When the dialog returns no appointment, any earlier selection is cleared so that
                // nothing gets copied.
                _ausgewaehlterDatensatzUebernahme = null;
            }
        }

        protected override void uebernehmeUntersuchung()
        {
            // Whatever appointment the dialog returns decides which earlier record, if any,
            // becomes the selection.
            setzeAusgewaehlterDatensatzUebernahme(AufrufUebernahmeLetzteUntersuchung.RufeFensterUebernahmeUntersuchungAuf(lstDatenUebernahme));

            if (_ausgewaehlterDatensatzUebernahme == null)
            {
                return;
            }

            // The values are copied only after a non-null selection, into the record this form
            // edits.
            psychosozialesUmfeld.uebernehmeWerteFruehereUntersuchung(_ausgewaehlterDatensatzUebernahme);

        }

        public override bool validiereDaten()
        {
            // This form never blocks saving; validation always reports success.
            return true;
        }

        #endregion
    }
}
