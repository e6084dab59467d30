using System.Collections.Generic;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Suche.ViewModels.BasisViewModels;
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Proxy;

namespace QuaroVio.Client.Suche.ViewModels
{
    /// <summary>
    /// Zeigt den Suche-Arbeitsbereich an
    /// </summary>
    public class VmPatientSucheTransfer : VmPatientSucheDruckBasis
    {
        #region felder

        /// <summary>
        /// die ausgewählten Patienten, key ist patnummer mit dem Zeiger auf die Patientendaten
        /// </summary>
        private Dictionary<int, Patient> _patientenGewaehltTransfer = new Dictionary<int, Patient>();

        #endregion

        #region Properties

        private RelayCommand _kommandoWaehleGefundenePatientenAusTransfer;

        public RelayCommand kommandoWaehleGefundenePatientenAusTransfer
        {
            get
            {
                return _kommandoWaehleGefundenePatientenAusTransfer ??
                       (_kommandoWaehleGefundenePatientenAusTransfer =
                           new RelayCommand(transferAuswaehlenAlle,
                               wurdenPatientenGefunden));
            }
        }

        private RelayCommand _kommandoPatientenTransferStarten;

        public RelayCommand kommandoPatientenTransferStarten
        {
            get
            {
                return _kommandoPatientenTransferStarten ??
                       (_kommandoPatientenTransferStarten =
                           new RelayCommand(patientenTansferStarten,
                               kannGedrucktWerden));
            }
        }


        protected override string BezeichnungArbeitsbereich => "FrmPatientSuche";

        /// <summary>
        /// bezeichnung des aufrufenden Menüs
        /// </summary>
        protected override string BezeichnungMenue => "MnPatientSuche";

        #endregion

        #region Konstruktor

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public VmPatientSucheTransfer() : base(AuflistungenSuche.suchmaske.transfer)
        {
        }

        #endregion

        /// <summary>
        /// alle gefundenen Patienten werden zum Transfer ausgewählt
        /// </summary>
        private void transferAuswaehlenAlle()
        {
            // The dictionary is keyed by patient number, so selecting everything repeatedly never
            // adds a patient twice. An existing entry is simply replaced.
            foreach (var patient in listePatientenFilter)
            {
                //falls der Patient noch nicht in der Liste vorhanden ist, wird er eingetragen
                _patientenGewaehltTransfer[patient.stamm.patnummer] = patient;
            }

            // The print list is rebuilt from the dictionary after every change, which keeps the
            // two in step.
            erstelleListeDruckAusDictionaryPatientenTransfer();
        }

        /// <summary>
        /// start des PatientenTransfers
        /// </summary>
        private void patientenTansferStarten()
        {
            // The internal-notes question is asked before the input is reset, because it reads
            // listeDruck.
            artVerarbeitungInterneNotizen artUmgang = ErmittleUmgangInterneNotizen();

            // The export object is given the list before eingabeAbbrechen, so closing the search
            // does not affect which patients are exported.
            AufrufPatiententransferExport aufrufExport = new AufrufPatiententransferExport(listeDruck);
            eingabeAbbrechen();


            aufrufExport.rufeExportAuf(artUmgang);
        }


        /// <summary>
        /// der ausgewählte Patient wird zum Transfer angeboten
        /// </summary>
        private void transferAuswaehlen()
        {
            //falls der Patient noch nicht in der Liste vorhanden ist, wird er eingetragen
            _patientenGewaehltTransfer[aktuellerPatient.stamm.patnummer] = aktuellerPatient;
            // A single selection also rebuilds the whole list from the dictionary, so duplicates
            // never reach it.
            erstelleListeDruckAusDictionaryPatientenTransfer();
        }




        /// <summary>
        /// erstellt die ListPatient die von der DictionaryListe gefüllt wird
        /// Zum Drucken kommt die Liste zum Ansatz, weil sie komfortabler ist; zum Prüfen der Transferzeitpunkte kommt die Dictionary zum Ansatz
        /// </summary>
        private void erstelleListeDruckAusDictionaryPatientenTransfer()
        {
            PatientListe lst = new PatientListe();

            // The list follows the dictionary's value order, not the order in which patients were
            // selected.
            lst.AddRange(_patientenGewaehltTransfer.Values);

            listeDruck = lst;

            // After listeDruck is replaced, pruefeDruckListe runs the base class checks on the new
            // list.
            pruefeDruckListe();

        }




        #region Patiententransfer

        /// <summary>
        /// frägt ab, ob bei der ausgewählten Liste interne Notizen vorhanden sind, falls ja wird weiter gefragt
        /// was mit Ihnen geschehen soll
        /// </summary>
        /// <returns>gibt die Ausführungsart zurück</returns>
        private artVerarbeitungInterneNotizen ErmittleUmgangInterneNotizen()
        {
            //feststellen, ob interne Notizen zum patienten gibt

            if (!(bool)ServerStatisch.funktionenClient.rufeProzedurAuf("transfer", "sindnotizenvorhanden", listeDruck.erstelleListePatientennummern(), null, null, null, null, null, null, null, null))
                return artVerarbeitungInterneNotizen.notizenNichtExportieren;

            //wenn sie vorhanden sind
            if (AufrufRadioGroup.RufeRadioGroupAuf(
                    SprachDateien.ladeZeichenKetten("wbPatiententransferNachfrageNotizen"),
                    AuflistungenNachrfageRadioGroup.artNachfrageRadioGroup.NachfragePatiententransferInterneNotizen
                    ) == System.Windows.MessageBoxResult.Yes)
                return artVerarbeitungInterneNotizen.notizenExportieren;

            // Internal notes are exported only on an explicit Yes. If the server reports no notes,
            // or the user gives any other answer, the result is ok.
            return artVerarbeitungInterneNotizen.notizenNichtExportieren;

        }

        #endregion

        /// <summary>
        /// soll die eigentliche Auswahlfunktion ausführen können
        /// </summary>
        protected override void FuehreAuswahlAus()
        {
            transferAuswaehlen();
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

        protected override void individuelleFunktionalitaetLadeViewModelNeu()
        {
            // Reloading the view model starts a new, empty transfer selection, so patients chosen
            // earlier are not carried over.
            _patientenGewaehltTransfer = new Dictionary<int, Patient>();
        }
    }
}
