/*
 * Pairs a text value with the WPF UIElement it belongs to; both are stored as given.
 */
using System.Windows;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class MemofeldAktualisierung
    {
        public string wert { get; set; }
        public UIElement uiElement { get; set; }

        public MemofeldAktualisierung(string s, UIElement uie) 
        { 
            this.wert = s;
            this.uiElement = uie;
        }
    }
}
