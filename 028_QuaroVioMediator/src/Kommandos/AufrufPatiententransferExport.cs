using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.DialogFenster.Fenster.Transfer;
using QuaroVio.Client.DialogFenster.ViewModels.Transfer;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Mediator.Kommandos
{
    /// <summary>
    /// Öffnet das Fenster für den Export eines Patiententransfers der übergebenen Patienten
    /// </summary>
    public class AufrufPatiententransferExport
    {
        private readonly PatientListe _listePatienten;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="listePatienten">Liste der zu exportierenden Patienten</param>
        public AufrufPatiententransferExport(PatientListe listePatienten)
        {
            _listePatienten = listePatienten;
        }

        /// <summary>
        /// Export starten
        /// </summary>
        /// <param name="verarbeitungNotizenIntern">Einstellung Verarbeitung der internen Notizen</param>
        public void rufeExportAuf(AuflistungenPatiententransfer.artVerarbeitungInterneNotizen verarbeitungNotizenIntern)
        {
            var vm = new VmPatientenTransferExport(_listePatienten, verarbeitungNotizenIntern);
            var fnstr = new FnstrPatientenTransferExport() { DataContext = vm };
            fnstr.ShowDialog();
        }
    }
}
