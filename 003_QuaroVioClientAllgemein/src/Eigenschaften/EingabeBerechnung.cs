/*
 * Registers one boolean attached property, with static Get/Set accessors, so any element can carry
 * whether data entry is allowed.
 */
namespace QuaroVio.Client.Allgemein.Eigenschaften
{
    using System.Windows;

    /// <summary>
    /// Abhängigkeitseigenschaft für IstDateneingabeErlaubt
    /// </summary>
    public static class EingabeBerechnung
    {
        private const string ISTDATENEINGABEERLAUBT = "IstDateneingabeErlaubt";
        
        /// <summary>
        /// Registered without metadata, so the default is false, and Get returns false for an
        /// element that never had the value set.
        /// </summary>
        private static readonly DependencyProperty _istDateneingabeErlaubtEigenschaft =
        DependencyProperty.RegisterAttached(ISTDATENEINGABEERLAUBT, typeof(bool), typeof(EingabeBerechnung));
        
        /// <summary>   holt IstDateneingabeErlaubt      </summary>
        public static bool GetIstDateneingabeErlaubt(DependencyObject steuerelement)
        {
            return (bool)steuerelement.GetValue(_istDateneingabeErlaubtEigenschaft);
        }

        /// <summary>   setzt IstDateneingabeErlaubt      </summary>
        public static void SetIstDateneingabeErlaubt(DependencyObject steuerelement, bool wert)
        {
            steuerelement.SetValue(_istDateneingabeErlaubtEigenschaft, wert);
        }

    }
}
