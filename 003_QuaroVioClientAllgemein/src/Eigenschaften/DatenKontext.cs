namespace QuaroVio.Client.Allgemein.Eigenschaften
{
    using System.Windows;

    /// <summary>
    /// Abhängigkeitseigenschaft für  DatenkontextVM 
    /// </summary>
    public static class DatenKontext
    {
        private const string DATENKONTEXTVM = "DatenKontextVM";
        /// <summary>
        /// Ermittlung des Werts für den Datenkontext für das gegebene Formular
        /// </summary>
        public static object GetDatenKontextVM(DependencyObject obj)
        {
            // Returns null when the value is not set. The value is typed object, so anything can
            // be stored without a type check.
            return obj.GetValue(_datenKontextVM);
        }

        /// <summary>
        /// Setzen des Werts für den Datenkontext für das gegebene Formular
        /// </summary>
        public static void SetDatenKontextVM(DependencyObject obj, object value)
        {
            obj.SetValue(_datenKontextVM, value);
        }

       
        /// <summary>
        /// Declared after the accessors. This works because static field initializers complete
        /// before any static method of the class runs.
        /// </summary>
        private static readonly DependencyProperty _datenKontextVM =
        DependencyProperty.RegisterAttached("DatenKontextVM", typeof(object), typeof(DatenKontext),
        new UIPropertyMetadata(null));   
    }
}
