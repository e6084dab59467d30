/*
 * Provides an attached string property that can be bound in place of a WebBrowser's Source. Each
 * change first closes download windows through the automation helper and then hands the new value
 * to the browser as a Uri.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Allgemein.Funktionen.Automationen;

namespace QuaroVio.Client.Allgemein.Eigenschaften
{
    /// <summary>
    /// Diese Eigenschaft (für Microsoft) "Source" kapselt die eingentliche Eigenschaft des WebBrowsers inkl. einer Aktion,
    /// dass alle Download-Fenster geschlossen werden sollen, damit der Download unverändert bleibt.
    /// </summary>
    public class WebBrowserUtility
    {
        public static readonly DependencyProperty BindableSourceProperty =
            DependencyProperty.RegisterAttached(
                "BindableSource",
                typeof(string),
                typeof(WebBrowserUtility),
                new UIPropertyMetadata(null, BindableSourcePropertyChanged));

        public static string GetBindableSource(DependencyObject obj)
        {
            return (string) obj.GetValue(BindableSourceProperty);
        }

        public static void SetBindableSource(DependencyObject obj, string value)
        {
            obj.SetValue(BindableSourceProperty, value);
        }

        public static void BindableSourcePropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            // On any element other than a WebBrowser, the value is only stored: no windows are
            // closed and no navigation happens.
            if (o is WebBrowser browser)
            {
                AutomationBenutzeroberflaeche.downloadFensterSchliessen();
                 
                string uri = e.NewValue as string;
                // A null or empty value clears Source. A string that is not an absolute URI makes
                // the Uri constructor throw a UriFormatException.
                browser.Source = !string.IsNullOrEmpty(uri) ? new Uri(uri) : null;
            }
        }
    }
}
