/*
 * Declares two string-typed WPF attached properties that hold a lower and an upper bound on any
 * DependencyObject. The DependencyProperty fields are private, so outside code reaches the values
 * only through the static Get/Set methods. No callbacks are registered, so setting a bound just
 * stores the text.
 */
using System.Windows;

namespace QuaroVio.Client.Allgemein.Eigenschaften
{
    public static class Spinner
    {
        #region Klassenkonstanten

        private const string MINIMUM = "Minimum";
        private const string MAXIMUM = "Maximum";

        #endregion

        #region Anfügbare Eigenschaften

        #region Minimum

        /// <summary>
        /// Kept as a string rather than a number, so nothing here parses it, checks a range or
        /// keeps Minimum at or below Maximum; any conversion falls to the code that reads it.
        /// </summary>
        private static readonly DependencyProperty minimumEigenschaft
            = DependencyProperty.RegisterAttached(MINIMUM, typeof(string), typeof(Spinner), new UIPropertyMetadata(""));

        public static string GetMinimum(DependencyObject steuerelement)
            => (string)steuerelement
            .GetValue(minimumEigenschaft);

        public static void SetMinimum(DependencyObject steuerelement, string wert)
            => steuerelement
            .SetValue(minimumEigenschaft, wert);

        #endregion

        #region Maximum

        /// <summary>
        /// Independent of the minimum: setting either bound never adjusts or checks the other, so a
        /// Minimum larger than the Maximum is stored as given.
        /// </summary>
        private static readonly DependencyProperty maximumEigenschaft
            = DependencyProperty.RegisterAttached(MAXIMUM, typeof(string), typeof(Spinner), new UIPropertyMetadata(""));

        public static string GetMaximum(DependencyObject steuerelement)
            => (string)steuerelement
            .GetValue(maximumEigenschaft);

        public static void SetMaximum(DependencyObject steuerelement, string wert)
            => steuerelement
            .SetValue(maximumEigenschaft, wert);

        #endregion

        #endregion
    }
}
