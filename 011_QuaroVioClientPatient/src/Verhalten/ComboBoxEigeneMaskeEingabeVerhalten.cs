/*
 * Binds a combo box in a user-defined mask to both its choice list and its selected value. On
 * attach, if the DataContext is a KeyValuePair of GridPosition and EigeneMaskeSteuerelement,
 * ItemsSource gets a one-way binding to a list property on viewModelEigeneMaske. SelectedItem gets
 * a binding built by EigeneMaskeVerhaltenErweiterung from the control definition and
 * viewModelEigeneMaske.eigeneMaskeObjekt. Detaching removes both bindings.
 */
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Client.Patient.Erweiterungen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente.Basis.Definition;
using QuaroVio.Daten.Enumerationen.EigeneMasken;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace QuaroVio.Client.Patient.Verhalten
{
    public class ComboBoxEigeneMaskeEingabeVerhalten : QuaroVio.Client.Allgemein.Verhalten.ComboBoxVerhalten
    {
        #region Abhängigkeitseigenschaften

        /// <summary>
        /// Definiert einen Abhängigkeitseigenschaft für das verbundene Model
        /// </summary>
        public static readonly DependencyProperty eigeneMaskeViewModelEigenschaft =
            DependencyProperty.Register(nameof(viewModelEigeneMaske),
                typeof(VmEingabeUntermaskeEigeneMaske), typeof(ComboBoxEigeneMaskeEingabeVerhalten),
                new FrameworkPropertyMetadata());

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Gibt das verbundene ViewModel mit den Eingabedaten zurück oder legt dieses fest
        /// </summary>
        public VmEingabeUntermaskeEigeneMaske viewModelEigeneMaske
        {
            get => (VmEingabeUntermaskeEigeneMaske)GetValue(eigeneMaskeViewModelEigenschaft);
            set => SetValue(eigeneMaskeViewModelEigenschaft, value);
        }

        #endregion

        #region Methoden

        protected override void OnAttached()
        {
            base.OnAttached();

            if (AssociatedObject.DataContext is
                KeyValuePair<GridPosition, EigeneMaskeSteuerelement> eigeneMaskeKvp)
            {
                // The path name is not fixed: erstelleNameEigenschaftAuswahlListeViewModel derives
                // it from the field's feldnameDatenbank, so each database field selects its own
                // list property on the view model. One-way, because the choice list is only
                // displayed, never written back.
                Binding bindungAuswahlDaten = new Binding
                {
                    Source = viewModelEigeneMaske,
                    Mode = BindingMode.OneWay,
                    Path = new PropertyPath(viewModelEigeneMaske.eigeneMaske.erstelleNameEigenschaftAuswahlListeViewModel(
                        eigeneMaskeKvp.Value.feldnameDatenbank)),
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                };
                // The item list is bound before the selection, so the selection binding resolves
                // against items that are already present.
                EigeneMaskeVerhaltenErweiterung.setzeBindingEigeneMaske(
                    this, AssociatedObject, ItemsControl.ItemsSourceProperty, bindungAuswahlDaten);
                Binding eigeneMaskeBinding = EigeneMaskeVerhaltenErweiterung.erstelleBindingEigeneMaske(
                    this, eigeneMaskeKvp.Value, viewModelEigeneMaske.eigeneMaskeObjekt);
                EigeneMaskeVerhaltenErweiterung.setzeBindingEigeneMaske(
                    this, AssociatedObject, Selector.SelectedItemProperty, eigeneMaskeBinding);
            }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            // Removed in reverse order: the selection binding goes first, so the later removal of
            // the item list cannot change the selection while it is still bound to the data.
            EigeneMaskeVerhaltenErweiterung.enferneBindingEigeneMaske(
                this, AssociatedObject, Selector.SelectedItemProperty);
            EigeneMaskeVerhaltenErweiterung.enferneBindingEigeneMaske(
                this, AssociatedObject, ItemsControl.ItemsSourceProperty);
        }
        #endregion
    }
}
