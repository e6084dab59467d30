/*
 * Binds a date picker in a user-defined mask to its stored value. On attach, a DataContext that is
 * a KeyValuePair of GridPosition and EigeneMaskeSteuerelement leads
 * EigeneMaskeVerhaltenErweiterung to build a binding from the control definition and
 * eigeneMaskeDaten. That binding is set on SelectedDate, and detaching removes it again.
 */
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Client.Patient.Erweiterungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente.Basis.Definition;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace QuaroVio.Client.Patient.Verhalten
{
    public class DatePickerEigeneMaskeEingabeVerhalten
        : QuaroVio.Client.Allgemein.Verhalten.DatePickerVerhalten
    {
        #region Abhängigkeitseigenschaften

        /// <summary>
        /// Definiert einen Abhängigkeitseigenschaft für das verbundene Model
        /// </summary>
        public static readonly DependencyProperty eigeneMaskeDatenEigenschaft =
            DependencyProperty.Register(nameof(eigeneMaskeDaten), typeof(BasisEigeneMaske),
                typeof(DatePickerEigeneMaskeEingabeVerhalten), new FrameworkPropertyMetadata());

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Gibt das verbundene ViewModel mit den Eingabedaten zurück oder legt dieses fest
        /// </summary>
        public BasisEigeneMaske eigeneMaskeDaten
        {
            get => (BasisEigeneMaske)GetValue(eigeneMaskeDatenEigenschaft);
            set => SetValue(eigeneMaskeDatenEigenschaft, value);
        }

        #endregion

        #region Methoden

        protected override void OnAttached()
        {
            base.OnAttached();

            // With any other DataContext, including null, SelectedDate stays unbound, yet
            // OnDetaching still asks the helper to remove a SelectedDate binding.
            if (AssociatedObject.DataContext is
                KeyValuePair<GridPosition, EigeneMaskeSteuerelement> eigeneMaskeKvp)
            {
                Binding eigeneMaskeBinding = EigeneMaskeVerhaltenErweiterung.erstelleBindingEigeneMaske(
                    this, eigeneMaskeKvp.Value, eigeneMaskeDaten);
                EigeneMaskeVerhaltenErweiterung.setzeBindingEigeneMaske(
                    this, AssociatedObject, DatePicker.SelectedDateProperty, eigeneMaskeBinding);
            }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            EigeneMaskeVerhaltenErweiterung.enferneBindingEigeneMaske(
                this, AssociatedObject, DatePicker.SelectedDateProperty);
        }

        #endregion
    }
}
