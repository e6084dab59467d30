/*
 * Extension methods that create, attach and remove two-way WPF bindings between a control and its
 * custom-mask data object. The binding from erstelleBindingEigeneMaske is meant to go to
 * setzeBindingEigeneMaske, and enferneBindingEigeneMaske detaches it again.
 */
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using QuaroVio.Client.Allgemein.Verhalten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Patient.Erweiterungen
{
    public static class EigeneMaskeVerhaltenErweiterung
    {
        public static Binding erstelleBindingEigeneMaske(this ControlVerhalten verhalten, EigeneMaskeSteuerelement steuerelementEigeneMaske, BasisEigeneMaske eigeneMaskeDaten)
        {
            // With UpdateSourceTrigger.LostFocus the data object is written only when the control
            // loses focus, not on each keystroke.
            return new Binding()
            {
                Source = eigeneMaskeDaten,
                Mode = BindingMode.TwoWay,
                Path = new PropertyPath(steuerelementEigeneMaske.feldnameDatenbank + "Eigenschaft"),
                UpdateSourceTrigger = UpdateSourceTrigger.LostFocus
            };
        }

        public static void setzeBindingEigeneMaske(this ControlVerhalten verhalten, DependencyObject zielObjekt, DependencyProperty eigenschaft, Binding binding)
        {
            BindingOperations.SetBinding(zielObjekt, eigenschaft, binding);
        }

        public static void enferneBindingEigeneMaske(this ControlVerhalten verhalten, DependencyObject zielObjekt, DependencyProperty eigenschaft)
        {
            BindingOperations.ClearBinding(zielObjekt, eigenschaft);
        }
    }
}
