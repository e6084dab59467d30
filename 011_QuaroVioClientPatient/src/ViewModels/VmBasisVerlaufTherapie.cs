/*
 * Adds to the progress-note base a CGMS device list, the medication and CGMS records, and a
 * command that copies medication from an earlier examination. Running the command first fills
 * lstTermineUntermaske and then lstDatenUebernahme from it. If the result is null or empty, only
 * an information message appears. Otherwise the list is sorted newest first and a selection window
 * opens. The chosen appointment's progress record is loaded on demand and passed to the abstract
 * copy method that each derived class implements.
 */
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten;
using QuaroVio.Daten.AuswahlOptionen.Sensor;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Mediator.Kommandos;

namespace QuaroVio.Client.Patient.ViewModels
{
    public abstract class VmBasisVerlaufTherapie : VmBasisVerlauf
    {

        #region Felder
        private readonly CGMSGeraetListe _lstCGMSGeraet = CGMSGeraet.ladeListe();
        private Medikation _medikation;

        private CGMS _cgms;

        private RelayCommand _kommandoUebernahmeMedikation;

        #endregion Felder

        #region Eigenschaften

        /// <summary>
        /// Liste von CGMS-Geräten
        /// </summary>
        public CGMSGeraetListe lstCGMSGeraet
        {
            get
            {
                return _lstCGMSGeraet;
            }
        }

        /// <summary>
        ///  Objekt der Klasse Medikation
        /// </summary>
        public Medikation medikation
        {
            get
            {
                return _medikation;
            }
            set
            {
                _medikation = value;
            }
        }

        /// <summary>
        ///  Objekt der Klasse CGMS
        /// </summary>
        public CGMS cgms
        {
            get
            {
                return _cgms;
            }
            set
            {
                _cgms = value;
            }
        }

        /// <summary>
        /// The command is created on first read and reused afterwards, so the view always binds to
        /// the same instance.
        /// </summary>
        public RelayCommand kommandoUebernahmeMedikation
        {
            get
            {
                if (_kommandoUebernahmeMedikation == null)
                {
                    _kommandoUebernahmeMedikation = new RelayCommand(uebernehmeMedikation);
                }
                return _kommandoUebernahmeMedikation;
            }
        }

        #endregion Eigenschaften

        #region Methoden

        public VmBasisVerlaufTherapie() : base()
        {
        }

        protected void uebernehmeMedikation()
        {
            ladeListeTermineUebernahme();
            if (lstDatenUebernahme == null || lstDatenUebernahme.Count == 0)
            {
                MeldungInformation.meldung(QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbMeldungVerlaufsdatenKeineVorhanden"), QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbUebernahmeTherapie"));
            }
            else
            {
                lstDatenUebernahme.sortiereListeDatum(QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.richtungSortierung.Absteigend);
                uebernehmeUntersuchung();
            }
        }

        /// <summary>
        /// Alle Termine  holen, die zu früheren Untersuchungsdaten gehören.
        /// </summary>
        protected void ladeListeTermineUebernahme()
        {
            // This must run first because the filter below reads lstTermineUntermaske. Both steps
            // also read verlauf, so verlauf must not be null.
            ladeListeTermineUntermaske();
            lstDatenUebernahme = lstTermineUntermaske.filtereFruehereTermine(verlauf.untersuchungsdatum);
        }
        protected void ladeListeTermineUntermaske()
        {
            VerlaufListe lstVerlauf = _vmDatenblattUebergeordnet.lstDatenVerlauf;
            // If the data sheet holds one progress record or none, the loader is not called and an
            // empty appointment list is used.
            if (lstVerlauf.Count > 1)
            {
                // The handler is a static field, so every sub-mask type shares it. It is set to
                // the Verlauf loader right before it is called.
                BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme = Verlauf.ladeDaten;

                lstTermineUntermaske = BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme(verlauf.patnummer); // lade Verlaufsdaten

                // Only records whose datenGeladen flag is set are added to the list the loader
                // returned.
                foreach (Verlauf verl in lstVerlauf)
                {
                    if (verl.datenGeladen)
                    {
                        lstTermineUntermaske.fuegeHinzu(verl);
                    }
                }
            }
            else
            {
                lstTermineUntermaske = new TerminListe();
            }
        }

        private void setzeAusgewaehlterDatensatzUebernahme(QuaroVio.Daten.Datenstrukturen.Patientendaten.Termin terminUebernahme)
        {
            if (terminUebernahme != null)
            {
                _ausgewaehlterDatensatzUebernahme = terminUebernahme.verlauf;
                // The record is taken from the full appointment list by examination date. It is
                // stored back on the chosen appointment, and the appointment is added to
                // lstDatenUebernahme.
                if (_ausgewaehlterDatensatzUebernahme == null) // noch nicht geladene Datenelemente nachladen
                {
                    _ausgewaehlterDatensatzUebernahme = lstTermineUntermaske.holeTermin(terminUebernahme.untersuchungsDatum).verlauf;
                    terminUebernahme.verlauf = (Verlauf)_ausgewaehlterDatensatzUebernahme;
                    lstDatenUebernahme.fuegeHinzuOriginal(terminUebernahme);
                }
            }
            else
            {
                _ausgewaehlterDatensatzUebernahme = null;
            }
        }

        public override bool validiereDaten()
        {
            return true;
        }

        protected override void uebernehmeUntersuchung()
        {
            setzeAusgewaehlterDatensatzUebernahme(AufrufUebernahmeLetzteUntersuchung.RufeFensterUebernahmeUntersuchungAuf(lstDatenUebernahme));
            // A null choice from the window, or an appointment that still has no record, ends the
            // copy without changes.
            if (_ausgewaehlterDatensatzUebernahme == null)
            {
                return;
            }
            uebernehmeMedikationFruehereUntersuchung(_ausgewaehlterDatensatzUebernahme);
        }

        /// <summary>
        /// Each derived class copies the medication fields it shows from the chosen earlier record.
        /// </summary>
        protected abstract void uebernehmeMedikationFruehereUntersuchung(BasisUntersuchungsdatenPatient datenUebernahme);



        #endregion Methoden
    }
}
