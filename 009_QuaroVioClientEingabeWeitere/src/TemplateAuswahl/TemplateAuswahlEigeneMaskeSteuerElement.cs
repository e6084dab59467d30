/*
 * Picks the display template for one control of a user-defined form, where each item is a grid
 * position paired with a control object. The form view assigns one DataTemplate per control kind
 * through the properties below, and WPF calls SelectTemplate for each item. The concrete type of
 * the control chooses which of the stored templates is returned.
 */
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.EingabeWeitere.TemplateAuswahl
{
    /// <summary>
    /// DataTemplateSelector für Templates der EigeneMaskenSteuerelemente
    /// </summary>
    public class TemplateAuswahlEigeneMaskeSteuerElement : DataTemplateSelector
    {
        /// <summary>
        /// Template Beschriftung
        /// </summary>
        private DataTemplate _templateBeschriftung;
        /// <summary>
        /// Template Beschriftung
        /// </summary>
        public DataTemplate TemplateBeschriftung
        {
            // A plain stored reference with no change notification, like every template property
            // here. Until it is assigned it stays null, and SelectTemplate then returns null for
            // that kind of control.
            get { return _templateBeschriftung; }
            set { _templateBeschriftung = value; }
        }

        /// <summary>
        /// Template FreitextKurz
        /// </summary>
        private DataTemplate _templateFreitextKurz;
        /// <summary>
        /// Template FreitextKurz
        /// </summary>
        public DataTemplate TemplateFreitextKurz
        {
            get { return _templateFreitextKurz; }
            set { _templateFreitextKurz = value; }
        }

        /// <summary>
        /// Template FreitextLang
        /// </summary>
        private DataTemplate _templateFreitextLang;
        /// <summary>
        /// Template FreitextLang
        /// </summary>
        public DataTemplate TemplateFreitextLang
        {
            get { return _templateFreitextLang; }
            set { _templateFreitextLang = value; }
        }

        /// <summary>
        /// Template Berechnung
        /// </summary>
        private DataTemplate _templateBerechnung;
        /// <summary>
        /// Template Berechnung
        /// </summary>
        public DataTemplate TemplateBerechnung
        {
            get { return _templateBerechnung; }
            set { _templateBerechnung = value; }
        }

        /// <summary>
        /// Template Zahl
        /// </summary>
        private DataTemplate _templateZahl;
        /// <summary>
        /// Template Zahl
        /// </summary>
        public DataTemplate TemplateZahl
        {
            get { return _templateZahl; }
            set { _templateZahl = value; }
        }

        /// <summary>
        /// Template Datum
        /// </summary>
        private DataTemplate _templateDatum;
        /// <summary>
        /// Template Datum
        /// </summary>
        public DataTemplate TemplateDatum
        {
            get { return _templateDatum; }
            set { _templateDatum = value; }
        }

        /// <summary>
        /// Template Auswahlliste
        /// </summary>
        private DataTemplate _templateAuswahlliste;
        /// <summary>
        /// Template Auswahlliste
        /// </summary>
        public DataTemplate TemplateAuswahlliste
        {
            get { return _templateAuswahlliste; }
            set { _templateAuswahlliste = value; }
        }

        /// <summary>
        /// Template Checkbox
        /// </summary>
        private DataTemplate _templateCheckbox;
        /// <summary>
        /// Template Checkbox
        /// </summary>
        public DataTemplate TemplateCheckbox
        {
            get { return _templateCheckbox; }
            set { _templateCheckbox = value; }
        }

        /// <summary>
        /// Template Blanko
        /// </summary>
        private DataTemplate _templateBlanko;
        /// <summary>
        /// Template Blanko
        /// </summary>
        public DataTemplate TemplateBlanko
        {
            get { return _templateBlanko; }
            set { _templateBlanko = value; }
        }


        /// <summary>
        /// SelectTemplate-Methode
        /// </summary>
        /// <param name="item">Item</param>
        /// <param name="container">Container</param>
        /// <returns></returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The item must be a boxed KeyValuePair<GridPosition, EigeneMaskeSteuerelement>
            // exactly. Generic structs are invariant, so a pair declared with a derived value type
            // fails this test and falls through to null.
            if (item is KeyValuePair<GridPosition, EigeneMaskeSteuerelement>)
            {
                // Only the value is looked at. The grid position plays no part in choosing a
                // template.
                var wert = ((KeyValuePair<GridPosition, EigeneMaskeSteuerelement>)item).Value;
                // The checks run in this order and the first type test that matches wins. A null
                // value fails every `is` test and ends in the null return.
                if (wert is EigeneMaskeSteuerelementAuswahlliste) { return TemplateAuswahlliste ;  }
                if (wert is EigeneMaskeSteuerelementBlanko) { return TemplateBlanko ;  }
                if (wert is EigeneMaskeSteuerelementCheckbox) { return TemplateCheckbox ;  }
                if (wert is EigeneMaskeSteuerelementDatum) { return TemplateDatum ;  }
                if (wert is EigeneMaskeSteuerelementFreitextKurz) { return TemplateFreitextKurz ;  }
                if (wert is EigeneMaskeSteuerelementFreitextLang) { return TemplateFreitextLang ;  }
                // Computed fields (Rechenfeld) get the template stored under the name
                // TemplateBerechnung.
                if (wert is EigeneMaskeSteuerelementRechenfeld) { return TemplateBerechnung;  }
                if (wert is EigeneMaskeSteuerelementZahl) { return TemplateZahl ;  }
            }
            // Null means this selector supplies no template. That is the result for any other item
            // type and for any control type not listed above.
            return null;
        }
    }
}
