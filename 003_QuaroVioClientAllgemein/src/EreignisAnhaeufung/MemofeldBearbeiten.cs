/*
 * Carries memo text for editing, the optional WPF element it came from and a text-module category.
 * The wert value is inherited from MemofeldBearbeitenBasis. One constructor fills it from a
 * TextBox, and the other takes a bare string with no element.
 */
using QuaroVio.Allgemein.Auflistungen;
using System.Windows.Controls;
using System.Windows;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Client.Allgemein.BasisKlassen.EreignisAnhaeufung;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class MemofeldBearbeiten: MemofeldBearbeitenBasis
    {
        private UIElement _uiElement;

        public UIElement uiElement
        {
            get { return _uiElement; }
            set { _uiElement = value; }
        }

        public AuflistungenEingabemasken.TextbausteineKategorie kategorie
        {
            get { return _kategorie; }
            set { _kategorie = value; }
        }
        private AuflistungenEingabemasken.TextbausteineKategorie _kategorie;

        /// <summary>
        /// in des Ereignis ist das PropertyTextChanged des TextBox-Feldes zu übergeben
        /// </summary>
        /// <param name="txtbx"></param>
        /// <param name="tbskat"></param>
        public MemofeldBearbeiten(TextBox txtbx, AuflistungenEingabemasken.TextbausteineKategorie tbskat)
        {
            this.uiElement = txtbx;
            // Copies the text at construction time, so later typing in the TextBox does not change
            // wert.
            this.wert = txtbx.Text;
            this.kategorie = tbskat;
        }

        public MemofeldBearbeiten(string text, AuflistungenEingabemasken.TextbausteineKategorie tbskat)
        {
            // With this constructor uiElement is null, so readers must handle a missing element.
            this.uiElement = null;
            this.wert = text;
            this.kategorie = tbskat;
        }
    }
}
