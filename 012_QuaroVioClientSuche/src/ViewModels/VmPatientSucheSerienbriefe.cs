using QuaroVio.Client.Allgemein.BasisKlassen;

using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Druck.EreignisAnhaeufung;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSuche;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Suche.ViewModels
{
    /// <summary>
    /// Zeigt den Suche-Arbeitsbereich an
    /// </summary>
    public class VmPatientSucheSerienbriefe : VmPatientSucheDruckBasis
    {

        /// <summary>
        /// die Bezeichnung des Aufrufs aus dem Menü
        /// </summary>
        protected override string BezeichnungArbeitsbereich
        {
            get { return "FrmSucheSerienbrief"; }
        }

        /// <summary>
        /// bezeichnung des aufrufenden Menüs
        /// </summary>
        protected override string BezeichnungMenue => "MnPatientSuche";
        #region Konstruktor

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public VmPatientSucheSerienbriefe() : base(suchmaske.serienbriefe)
        {

        }
        #endregion


        /// <summary>
        /// Wählt einen Druck aus
        /// </summary>
        private void waehleDruckSerienbriefAus()
        {
            try
            {
                // The letter selection takes the current print list, so only patients already
                // added to that list are passed on.
                SerienbriefAuswahl druckAuswahl = new SerienbriefAuswahl { patienten = listeDruck };
                SerienbriefeVerwaltungAuswahl parameter = new SerienbriefeVerwaltungAuswahl(artAufrufUebersicht.Serienbriefliste, druckAuswahl);

                // The serial letter management module is opened, and the selection is handed over
                // as a parameter instead of being processed here.
                RufeAnderesModulAufGenerisch<SerienbriefeVerwaltungAuswahl>(new CmdZeigeModulSystemeinstellungen("MdlSerienbriefeVerwaltung", "FrmSerienbriefeVerwaltung", "MnSerienbriefeVerwaltung"), parameter);
            }
            catch (System.Exception ex)
            {
                // Errors opening the other module are reported to the user and do not propagate.
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// soll die eigentliche Auswahlfunktion ausführen können
        /// </summary>
        protected override void FuehreAuswahlAus()
        {
            // Choosing a patient adds it to the print list through the base class. The letters are
            // only produced later, when drucken runs.
            druckAuswaehlen();
        }

        /// <summary>
        /// soll durchgeführt werden, wenn der Patient ausgewählt wird
        /// </summary>
        /// <param name="patient"></param>
        protected override void AendereSelektionPatient(Patient patient)
        {
        }

        /// <summary>
        /// gibt an, ob ein Patient ausgewählt werden kann
        /// </summary>
        /// <returns></returns>
        protected override bool KannPatientAusgewaehltWerden()
        {
            return (aktuellerPatient != null);
        }


        protected override void drucken()
        {
            // Printing in this screen means handing the list over to serial letter management.
            waehleDruckSerienbriefAus();
        }
    }
}
