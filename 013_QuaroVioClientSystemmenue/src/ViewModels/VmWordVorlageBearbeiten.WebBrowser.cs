namespace QuaroVio.Client.Systemmenue.ViewModels;

using System.Windows.Controls;

public partial class VmWordVorlageBearbeiten
{
    /// <summary>
    /// Wird aufgerufen, wenn der Browser das Word-Dokument geladen hat (webBrowserNavigiertKommando);
    /// merkt sich das Dokument, damit wordVorlageFreigeben die Vorlage freigibt.
    /// </summary>
    private void webBrowserNavigiert(WebBrowser browser)
    {
        _wordDokument = browser.Document as Microsoft.Office.Interop.Word.Document;
    }
}
