/*
 * Adds to the base numeric TextBox behavior a binding from the box's text to a custom-mask
 * control's value. On attach it builds that binding from the control in the TextBox's DataContext
 * and from eigeneMaskeDaten, applies a number format from resources and sets it. On detach it
 * removes the binding again.
 */
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;

namespace QuaroVio.Client.Patient.Verhalten
{
    public class TextBoxEigeneMaskeEingabeVerhalten : QuaroVio.Client.Allgemein.Verhalten.TextBoxNumerischVerhalten
    {
        #region Eigenschaften

        public static readonly System.Windows.DependencyProperty eigeneMaskeDatenEigenschaft =
            System.Windows.DependencyProperty.Register("eigeneMaskeDaten", typeof(QuaroVio.Daten.Datenstrukturen.Patientendaten.BasisEigeneMaske),
            typeof(TextBoxEigeneMaskeEingabeVerhalten), new System.Windows.FrameworkPropertyMetadata(null));

        /// <summary>
        /// Read only once, in OnAttached, so it must be set before attaching. Later changes do not
        /// rebuild the binding.
        /// </summary>
        public QuaroVio.Daten.Datenstrukturen.Patientendaten.BasisEigeneMaske eigeneMaskeDaten
        {
            get { return (QuaroVio.Daten.Datenstrukturen.Patientendaten.BasisEigeneMaske)GetValue(eigeneMaskeDatenEigenschaft); }
            set { SetValue(eigeneMaskeDatenEigenschaft, value); }
        }

        #endregion Eigenschaften

        protected override void OnAttached()
        {
            base.OnAttached();
            // If the DataContext is not a pair of exactly this type, no binding is created.
            if (AssociatedObject.DataContext is System.Collections.Generic.KeyValuePair<QuaroVio.Allgemein.BasisKlassen.GridPosition, EigeneMaskeSteuerelement> keyValuePair)
            {
                System.Windows.Data.Binding binding = Erweiterungen.EigeneMaskeVerhaltenErweiterung.erstelleBindingEigeneMaske(this, keyValuePair.Value, eigeneMaskeDaten);
                // A missing resource gives a null StringFormat. A resource that is not a string
                // throws InvalidCastException.
                binding.StringFormat = (string)AssociatedObject.TryFindResource(EINGABEFORMATZAHLKOMMA);
                Erweiterungen.EigeneMaskeVerhaltenErweiterung.setzeBindingEigeneMaske(this, AssociatedObject, System.Windows.Controls.TextBox.TextProperty, binding);
            }
        }


        protected override void OnDetaching()
        {
            base.OnDetaching();
            Erweiterungen.EigeneMaskeVerhaltenErweiterung.enferneBindingEigeneMaske(this, AssociatedObject, System.Windows.Controls.TextBox.TextProperty);
        }

        private const string EINGABEFORMATZAHLKOMMA = "zkfrmNKNullLeer";
    }
}
