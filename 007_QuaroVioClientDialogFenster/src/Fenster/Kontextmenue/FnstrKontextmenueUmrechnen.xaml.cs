/*
 * Loads the dialog's XAML markup on construction. A load error is reported only through
 * Fehlermeldungen.meldungNormal.
 */
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;


namespace QuaroVio.Client.DialogFenster.Fenster.Kontextmenue
{
    /// <summary>
    /// Interaktionslogik für FnstrKontextmenueUmrechnen.xaml
    /// </summary>
    public partial class FnstrKontextmenueUmrechnen : DialogFensterBasis
    {
        /// <summary>
        /// der Standardkonstruktor
        /// </summary>
        public FnstrKontextmenueUmrechnen()
        {
            // Unlike the other dialogs, this one skips BenachrichtigungFehler. Afterwards the
            // exception is swallowed and the constructor returns normally.
            try { InitializeComponent(); } catch (System.Exception exc) { Fehlermeldungen.meldungNormal(exc); }
        }
    } 
}
