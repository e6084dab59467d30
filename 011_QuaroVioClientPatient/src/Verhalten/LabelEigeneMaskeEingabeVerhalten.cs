/*
 * Shows a user-defined mask value in a label. If the DataContext at attach time is a KeyValuePair
 * of GridPosition and EigeneMaskeSteuerelement, EigeneMaskeVerhaltenErweiterung turns that control
 * definition and eigeneMaskeDaten into a binding on Content. OnDetaching removes the Content
 * binding through the same helper.
 */
using QuaroVio.Client.Patient.Erweiterungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente.Basis.Definition;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using QuaroVio.Client.Allgemein.Verhalten;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Daten.Enumerationen.EigeneMasken;
using System.Security.Policy;

namespace QuaroVio.Client.Patient.Verhalten
{
    public class LabelEigeneMaskeEingabeVerhalten : ControlVerhalten
    {

        /// <summary>
        /// Definiert einen Abhängigkeitseigenschaft für das verbundene Model
        /// </summary>
        public static readonly DependencyProperty eigeneMaskeDatenEigenschaft =
            DependencyProperty.Register(nameof(eigeneMaskeDaten), typeof(BasisEigeneMaske),
                typeof(LabelEigeneMaskeEingabeVerhalten), new FrameworkPropertyMetadata());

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

            // The pattern match also fails for a null DataContext. In that case no binding is
            // created, but the removal in OnDetaching is still called unconditionally.
            if (AssociatedObject.DataContext is
                KeyValuePair<GridPosition, EigeneMaskeSteuerelement> eigeneMaskeKvp)
            {
                Binding eigeneMaskeBinding = EigeneMaskeVerhaltenErweiterung.erstelleBindingEigeneMaske(
                    this, eigeneMaskeKvp.Value, eigeneMaskeDaten);
                EigeneMaskeVerhaltenErweiterung.setzeBindingEigeneMaske(
                    this, AssociatedObject, ContentControl.ContentProperty, eigeneMaskeBinding);
            }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            EigeneMaskeVerhaltenErweiterung.enferneBindingEigeneMaske(
                this, AssociatedObject, ContentControl.ContentProperty);
        }

    }
}
