/*
 * Chooses the data template for one control of a user-defined form. Items are KeyValuePair entries
 * that pair a GridPosition with an EigeneMaskeSteuerelement, and the runtime type of the pair's
 * value decides which template property is returned. The templates are plain properties that must
 * be assigned before the selector runs. Items of another type, and controls of a type not tested
 * below, get null.
 */
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.TemplateAuswahl
{
    public class TemplateAuswahlEigeneMaskeSteuerElement : DataTemplateSelector
    {
        private DataTemplate _templateBeschriftung;
        private DataTemplate _templateFreitextKurz;
        private DataTemplate _templateFreitextLang;
        private DataTemplate _templateBerechnung;
        private DataTemplate _templateZahl;
        private DataTemplate _templateDatum;
        private DataTemplate _templateAuswahlliste;
        private DataTemplate _templateCheckbox;
        private DataTemplate _templateBlanko;

        public DataTemplate TemplateBeschriftung { get => _templateBeschriftung; set => _templateBeschriftung = value; }


        /// <summary>
        /// Fügt ein kurzes Freitextfeld ein
        /// </summary>
        public DataTemplate TemplateFreitextKurz { get => _templateFreitextKurz; set => _templateFreitextKurz = value; }
        /// <summary>
        /// Fügt ein langes Freitextfeld ein
        /// </summary>
        public DataTemplate TemplateFreitextLang { get => _templateFreitextLang; set => _templateFreitextLang = value; }

        /// <summary>
        /// Fügt ein Berechnungsfeld ein
        /// </summary>
        public DataTemplate TemplateBerechnung { get => _templateBerechnung; set => _templateBerechnung = value; }

        /// <summary>
        /// Fügt ein nummerisches Feld ein
        /// </summary>
        public DataTemplate TemplateZahl { get => _templateZahl; set => _templateZahl = value; }

        /// <summary>
        /// Fügt ein Datumsfiled ein
        /// </summary>
        public DataTemplate TemplateDatum { get => _templateDatum; set => _templateDatum = value; }

        /// <summary>
        /// Fügt eine Auswahlliste ein
        /// </summary>
        public DataTemplate TemplateAuswahlliste { get => _templateAuswahlliste; set => _templateAuswahlliste = value; }

        /// <summary>
        /// Fügt ein Auswahl-Häkchen ein
        /// </summary>
        public DataTemplate TemplateCheckbox { get => _templateCheckbox; set => _templateCheckbox = value; }

        /// <summary>
        /// Returned for EigeneMaskeSteuerelementBlanko values.
        /// </summary>
        public DataTemplate TemplateBlanko { get => _templateBlanko; set => _templateBlanko = value; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Only the value's type counts; the grid position in the key plays no part. Because
            // the item arrives boxed as object, a pair declared with other type arguments fails
            // this test, for example one that uses a derived control class as TValue. Struct
            // generics have no variance, so such a pair falls through to null.
            if (item is KeyValuePair<GridPosition, EigeneMaskeSteuerelement>)
            {
                KeyValuePair<GridPosition, EigeneMaskeSteuerelement> steuerelement = (KeyValuePair<GridPosition, EigeneMaskeSteuerelement>)item;
                // These tests use 'is', so a class derived from one of these types matches as
                // well, and the first test in the chain that holds wins. If one control class
                // derives from another listed here, the order of the branches decides its
                // template.
                if (steuerelement.Value is EigeneMaskeSteuerelementAuswahlliste)
                {
                    return TemplateAuswahlliste;
                }
                else if (steuerelement.Value is EigeneMaskeSteuerelementBlanko)
                {
                    return TemplateBlanko;
                }
                else if (steuerelement.Value is EigeneMaskeSteuerelementCheckbox)
                {
                    return TemplateCheckbox;
                }
                else if (steuerelement.Value is EigeneMaskeSteuerelementDatum)
                {
                    return TemplateDatum;
                }
                else if (steuerelement.Value is EigeneMaskeSteuerelementFreitextKurz)
                {
                    return TemplateFreitextKurz;
                }
                else if (steuerelement.Value is EigeneMaskeSteuerelementFreitextLang)
                {
                    return TemplateFreitextLang;
                }
                else if (steuerelement.Value is EigeneMaskeSteuerelementRechenfeld)
                {
                    // Rechenfeld controls are mapped to TemplateBerechnung.
                    return TemplateBerechnung;
                }
                else if (steuerelement.Value is EigeneMaskeSteuerelementZahl)
                {
                    return TemplateZahl;
                }
            }

            // Reached for any item that is not such a pair and for any control that matches none
            // of the branches.
            return null;
        }
    }
}
