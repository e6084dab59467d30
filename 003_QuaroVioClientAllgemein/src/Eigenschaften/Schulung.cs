/*
 * Declares one WPF attached property that tags any DependencyObject with an
 * AuflistungenSchulung.schulungsAnsicht value, read and written through its Get/Set pair.
 */
using QuaroVio.Allgemein.Auflistungen;
using System.Windows;


namespace QuaroVio.Client.Allgemein.Eigenschaften
{
    public static class Schulung
    {
        #region Klassenkonstanten

        private const string SCHULUNGSANSICHT = "SchulungsAnsicht";

        #endregion

        #region Anfügbare Eigenschaften

        #region Schulungsansicht

        /// <summary>
        /// Registered with null metadata, so WPF supplies the enum's default (zero) value for
        /// elements that never set it, which keeps the cast in the getter from failing.
        /// </summary>
        public static readonly DependencyProperty SchulungsAnsichtEigenschaft
            = DependencyProperty.RegisterAttached(SCHULUNGSANSICHT, typeof(AuflistungenSchulung.schulungsAnsicht), typeof(Schulung), null);

        public static AuflistungenSchulung.schulungsAnsicht GetSchulungsAnsicht(DependencyObject ziel)
            => (AuflistungenSchulung.schulungsAnsicht)ziel
            .GetValue(SchulungsAnsichtEigenschaft);

        public static void SetSchulungsAnsicht(DependencyObject ziel, AuflistungenSchulung.schulungsAnsicht wert)
            => ziel
            .SetValue(SchulungsAnsichtEigenschaft, wert);
        
        #endregion

        #endregion
    }
}
