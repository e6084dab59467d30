/*
 * Builds a ribbon tab from its XAML and, once the tab has loaded, moves keyboard focus into
 * LabelRibbonTextBoxNachname. Exceptions during construction are reported through two error calls
 * instead of propagating.
 */
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using System;
using System.Windows;
using System.Windows.Input;

namespace QuaroVio.Client.Suche.Styles.Vorlagen
{
    /// <summary>
    /// Interaktionslogik für RibbonTabPatientensuche.xaml
    /// </summary>
    public partial class RibbonTabPatientensuche
    {
        public RibbonTabPatientensuche()
        {
            try
            {
                InitializeComponent();

                // Focus is set on Loaded because an element not yet in the visual tree cannot take
                // focus.
                this.Loaded += new RoutedEventHandler(LoadedHandler);
            }
            catch (Exception e)
            {
                BenachrichtigungFehler.meldung(e);
                Fehlermeldungen.meldungNormal(e);
            }
        }

        private void LoadedHandler(object sender, RoutedEventArgs e)
        {
            // Focus() does nothing on a non-focusable element, so Focusable is set first.
            LabelRibbonTextBoxNachname.Focusable = true;
            LabelRibbonTextBoxNachname.Focus();
            Keyboard.Focus(LabelRibbonTextBoxNachname);
        }
    }
}
