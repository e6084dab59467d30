/*
 * Attaches an anzeigeDiabetes value to any WPF DependencyObject, read and written through the
 * static Get/Set pair.
 */
using QuaroVio.Allgemein.Auflistungen;
using System.Windows;

namespace QuaroVio.Client.Allgemein.Eigenschaften
{
    public static class Diabetes
    {
        #region ArtAnzeigeDiabetes

        /// <summary>
        /// The registered name must match the Get/Set suffix so XAML can find this attached
        /// property.
        /// </summary>
        private const string ARTANZEIGEDIABETES = "ArtAnzeigeDiabetes";
        public static readonly DependencyProperty ArtAnzeigeDiabetesEigenschaft =
            DependencyProperty.RegisterAttached(ARTANZEIGEDIABETES,
                typeof(AuflistungenStammdaten.anzeigeDiabetes),
                typeof(Diabetes));

        public static AuflistungenStammdaten.anzeigeDiabetes GetArtAnzeigeDiabetes(DependencyObject ziel)
        {
            // No metadata is registered, so an element never set returns the enum's default value
            // and the cast never sees null.
            return (AuflistungenStammdaten.anzeigeDiabetes)ziel.GetValue(ArtAnzeigeDiabetesEigenschaft);
        }

        public static void SetArtAnzeigeDiabetes(DependencyObject ziel, AuflistungenStammdaten.anzeigeDiabetes wert)
        {
            ziel.SetValue(ArtAnzeigeDiabetesEigenschaft, wert);
        }

        #endregion
    }
}
