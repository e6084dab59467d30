using QuaroVio.Client.DialogFenster.BasisKlassen;
using System.IO;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Xps.Packaging;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// View-Model für das Anzeigen von Hilfedateien
    /// </summary>
    public class VmAnzeigeHilfe : VmDialogFensterBasis
    {
        private FixedDocumentSequence _dokumentSequenz;
        /// <summary>
        /// Dokumentensequenz
        /// </summary>
        public FixedDocumentSequence DokumentSequenz
        {
            get { return _dokumentSequenz; }
            // Raises no change notification, so the value must be set before the window binds to
            // it.
            set { _dokumentSequenz = value; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pfadHilfeDatei">Pfad zur Hilfedatei (XPS-Datei)</param>
        public VmAnzeigeHilfe(string pfadHilfeDatei)
        {
            // Opened read-only; a missing file or an invalid XPS package throws here, before the
            // window is shown.
            XpsDocument hilfeDatei = new XpsDocument(pfadHilfeDatei, FileAccess.Read);
            DokumentSequenz = hilfeDatei.GetFixedDocumentSequence();
        }
    }
}
