/*
 * Picks the DataTemplate for each item by testing its runtime type against a fixed, ordered list
 * of PatientengruppeFreiWaehlbar element classes and returning the matching template property. The
 * templates are plain settable properties that the code creating the selector must fill in; any
 * left unset stays null. No state is shared between calls, so each SelectTemplate call depends
 * only on the item and the templates assigned at that moment.
 */
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.TemplateAuswahl
{
    /// <summary>
    /// WPF calls SelectTemplate whenever a control using this selector needs a template for a data
    /// item.
    /// </summary>
    public class TemplateAuswahlFreiWaehlbarePatientengruppeElement : DataTemplateSelector
    {
        /// <summary>
        /// Backing fields stay null until their property is assigned.
        /// </summary>
        private DataTemplate _templatePatientengruppeElementAuswahl;
        private DataTemplate _templatePatientengruppeElementAuswahlBereich;
        private DataTemplate _templatePatientengruppeElementBereich;
        private DataTemplate _templatePatientengruppeElementCheckBox;
        private DataTemplate _templatePatientengruppeElementDatumInt;
        private DataTemplate _templatePatientengruppeElementOrt;
        private DataTemplate _templatePatientengruppeElementText;
        private DataTemplate _templatePatientengruppeElementGruppierung;


        public DataTemplate TemplatePatientengruppeElementAuswahl
        {
            get { return _templatePatientengruppeElementAuswahl; }
            set {  _templatePatientengruppeElementAuswahl = value; }
        }
        public DataTemplate TemplatePatientengruppeElementAuswahlBereich
        {
            get { return _templatePatientengruppeElementAuswahlBereich; }
            set {  _templatePatientengruppeElementAuswahlBereich = value; }
        }
        public DataTemplate TemplatePatientengruppeElementBereich
        {
            get { return _templatePatientengruppeElementBereich; }
            set {  _templatePatientengruppeElementBereich = value; }
        }
        public DataTemplate TemplatePatientengruppeElementCheckBox
        {
            get {  return _templatePatientengruppeElementCheckBox; }
            set {  _templatePatientengruppeElementCheckBox = value; }
        }
        public DataTemplate TemplatePatientengruppeElementDatumInt
        {
            get {  return _templatePatientengruppeElementDatumInt; }
            set {  _templatePatientengruppeElementDatumInt = value; }
        }
        public DataTemplate TemplatePatientengruppeElementOrt
        {
            get {  return _templatePatientengruppeElementOrt; }
            set {  _templatePatientengruppeElementOrt = value; }
        }
        public DataTemplate TemplatePatientengruppeElementText
        {
            get {  return _templatePatientengruppeElementText; }
            set {  _templatePatientengruppeElementText = value; }
        }
        public DataTemplate TemplatePatientengruppeElementGruppierung
        {
            get { return _templatePatientengruppeElementGruppierung; }
            set {  _templatePatientengruppeElementGruppierung = value; }
        }

        /// <summary>
        /// The checks run top to bottom and the first match wins. Because "is" also matches
        /// subclasses, a class deriving from an earlier-listed type would get the earlier template.
        /// For example, an item of type PatientengruppeElementOrt fails the first five tests,
        /// passes the sixth and receives TemplatePatientengruppeElementOrt. The container argument
        /// is ignored.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element.PatientengruppeElementAuswahl)
                return TemplatePatientengruppeElementAuswahl;
            if (item is QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element.PatientengruppeElementAuswahlBereich)
                return TemplatePatientengruppeElementAuswahlBereich;
            if(item is QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element.PatientengruppeElementBereich)
                return TemplatePatientengruppeElementBereich;
            if (item is QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element.PatientengruppeElementCheckBox)
                return TemplatePatientengruppeElementCheckBox;
            if (item is QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element.PatientengruppeElementDatumInt)
                return TemplatePatientengruppeElementDatumInt;
            if(item is QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element.PatientengruppeElementOrt)
                return TemplatePatientengruppeElementOrt;
            // ICDDiagnosen items have no template property of their own and share the text
            // template with PatientengruppeElementText.
            if (item is QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element.PatientengruppeElementICDDiagnosen)
                return TemplatePatientengruppeElementText;
            if (item is QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element.PatientengruppeElementText)
                return TemplatePatientengruppeElementText;
            if (item is QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element.PatientengruppeElementGruppierung)
                return TemplatePatientengruppeElementGruppierung;
            // A null item or any unlisted type ends here. Returning null, like a match whose
            // template was never set, makes WPF fall back to its default display of the item.
            return null;
        }
    }
}
