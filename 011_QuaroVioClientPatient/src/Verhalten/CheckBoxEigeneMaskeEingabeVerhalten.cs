/*
 * Binds a check box in a user-defined mask to its data. When the behavior attaches and the
 * control's DataContext is a KeyValuePair of GridPosition and EigeneMaskeSteuerelement,
 * EigeneMaskeVerhaltenErweiterung builds a binding from that control definition and the
 * eigeneMaskeDaten object and sets it on IsChecked. Detaching removes the IsChecked binding
 * through the same helper class.
 */
using QuaroVio.Client.Patient.Erweiterungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente.Basis.Definition;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using QuaroVio.Client.Allgemein.Verhalten;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Daten.Enumerationen.EigeneMasken;
using System.Security.Policy;

namespace QuaroVio.Client.Patient.Verhalten
{
    public class CheckBoxEigeneMaskeEingabeVerhalten : CheckBoxVerhalten
    {
        /// <summary>
        /// Definiert einen Abhängigkeitseigenschaft für das verbundene Model
        /// </summary>
        public static readonly DependencyProperty eigeneMaskeDatenEigenschaft =
            DependencyProperty.Register(nameof(eigeneMaskeDaten), typeof(BasisEigeneMaske),
                typeof(CheckBoxEigeneMaskeEingabeVerhalten), new FrameworkPropertyMetadata());

        /// <summary>
        /// Gibt das verbundene ViewModel mit den Eingabedaten zurück oder legt dieses fest
        /// </summary>
        public BasisEigeneMaske eigeneMaskeDaten
        {
            get => (BasisEigeneMaske)GetValue(eigeneMaskeDatenEigenschaft);
            set => SetValue(eigeneMaskeDatenEigenschaft, value);
        }

        protected override void OnAttached()
        {
            base.OnAttached();

            // Any other DataContext, including null, leaves IsChecked unbound. OnDetaching still
            // calls the removal, so the removal runs whether or not a binding was set.
            if (AssociatedObject.DataContext is
                KeyValuePair<GridPosition, EigeneMaskeSteuerelement> eigeneMaskeKvp)
            {
                Binding eigeneMaskeBinding = EigeneMaskeVerhaltenErweiterung.erstelleBindingEigeneMaske(
                    this, eigeneMaskeKvp.Value, eigeneMaskeDaten);
                EigeneMaskeVerhaltenErweiterung.setzeBindingEigeneMaske(
                    this, AssociatedObject, ToggleButton.IsCheckedProperty, eigeneMaskeBinding);
            }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            EigeneMaskeVerhaltenErweiterung.enferneBindingEigeneMaske(
                this, AssociatedObject, ToggleButton.IsCheckedProperty);
        }
    }
}
