using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Medikation;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation;

namespace QuaroVio.Client.Patient.ViewModels
{
    /// <summary>
    /// ViewModel für die Eingabe Medikation im Datenblatt.
    /// </summary>
    public class VmMedikamente : VmEingabeUntermaskenBasis
    {
        #region Eigenschaften
        private MedikamentSeiteListe _lstMedikamentSeite;

        /// <summary>
        /// Liste von Medikamente-Seite - Datenstrukturen (enthält komplette Liste Props für Listeneinblendung)
        /// </summary>
        public MedikamentSeiteListe lstMedikamentSeite
        {
            get { return _lstMedikamentSeite; }
            set
            {
                _lstMedikamentSeite = value;
                HinweisEigenschaftGeaendert("lstMedikamentSeite");
            }
        }

        #region Bindungsdatenfelder

        private Medikation _medikation;
        /// <summary>
        /// Datensatz der Medikation
        /// </summary>
        public Medikation medikation
        {
            get { return _medikation; }
            set { _medikation = value; }
        }
        #endregion Bindungsdatenfelder

        #endregion Eigenschaften

        #region RelayCommands

        private RelayCommand _kommandoAllesNein;
        /// <summary>
        /// Kommando zum Setzen auf "alles Nein" für Medikationsseite.
        /// </summary>
        public RelayCommand kommandoAllesNein
        {
            get
            {
                if (_kommandoAllesNein == null)
                {
                    _kommandoAllesNein = new RelayCommand(setzeAufNein);
                }
                return _kommandoAllesNein;
            }
        }
        #endregion RelayCommands

        /// <summary>
        /// Methode für normales Laden der Maske.
        /// </summary>
        public VmMedikamente(VmDatenblatt vmDatenblattUebergeordnet) : this(vmDatenblattUebergeordnet, (Medikation)vmDatenblattUebergeordnet.datenUntermaske)
        {
        }

        /// <summary>
        /// Methode zum Laden bei Bedikamentensuche.
        /// </summary>
        public VmMedikamente(VmDatenblatt vmDatenblattUebergeordnet, Medikation ausgewaehlteMedikation)
        {
            _vmUebergeordnet = vmDatenblattUebergeordnet;
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            medikation = ausgewaehlteMedikation;
            // The page list is built from the medication record; both must describe the same
            // record for writing back to work.
            lstMedikamentSeite = MedikamentSeite.ladeListe(medikation, true);
        }

        /// <summary>
        /// Setzen der Medikation "alle Nein"
        /// </summary>
        /// <remarks>hängt in der Maske bzw. im Datenklassenfeld MedikationLaender vom o. g. Feld in der Maske ab (zur Zeit von ZusatzMedikamente ohne o. g. Feld.</remarks>
        private void setzeAufNein()
        {
            // The command parameter must be an artMedikament; without a parameter nothing is
            // changed.
            if (kommandoAllesNein.uebergabeParameter != null)
            {
                artMedikament art = (artMedikament)kommandoAllesNein.uebergabeParameter;
                medikation.setzeAllesNein(art);
                var medikamentSeite = lstMedikamentSeite.holeSeite(art);
                var medikamentGruppe = medikamentSeite.lstMedikamentGruppe;
                // After the record is set to "no", each group's display values are reloaded from
                // it so the view matches the data.
                foreach (MedikamentGruppe medGrp in medikamentGruppe)
                {
                    medGrp.lstMedikament.setzeMedikamentWerte(medikation);
                }
            }
        }

        /// <summary>
        /// beim Validieren(und speichern) wird die Medikamentenliste geschrieben (und die Spezialmedikamente durch den Setzvorgang aktualisiert
        /// dabei wird auch die ViewModelliste aktualisiert
        /// </summary>
        /// <returns>Ergebnis des Schreibvorgangs</returns>
        public override bool validiereDaten()
        {
            // Values from the view model are written to the record first; the trend view then
            // takes over the medication. This needs vmVerlauf on the parent to be set.
            lstMedikamentSeite.schreibeMedikamentWerte(medikation);
            //wenn im ZusatzMedikamenten-Feld ein Monobasaltherapiemedikament ergänzt wurde, komplette Therapie nachladen
            _vmDatenblattUebergeordnet.vmVerlauf.uebernehmeMedikationInVerlauf();
            return true;
        }

    }
}
