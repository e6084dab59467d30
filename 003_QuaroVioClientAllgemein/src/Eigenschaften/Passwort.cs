/*
 * Adds an attached SecureString property whose only effect is on PasswordBox targets: when the
 * stored value changes to null, the box is cleared. Non-null values are stored but never written
 * into the box.
 */
using System.Security;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.Eigenschaften
{

    /// <summary>
    /// Zweck: Fügt einem PasswortBox Steuerelement eine angehängte Eigenschaft für SecureString hinzu, um die 
    /// MVVM-Datenbindung zu ermöglichen
    /// </summary>
    static public class Passwort
    {
        #region Konstanten

        private const string SICHERESPASSWORT = "SicheresPasswort";

        #endregion


        private static void sicheresPasswortGeaendert(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Any target that is not a PasswordBox is ignored, so only the stored value changes
            // there.
            if (!(d is PasswordBox box)) return;

            // WPF calls this only when the value actually changes, so setting null twice clears
            // the box once.
            if (e.NewValue == null) box.Clear();
        }


        public static SecureString GetSicheresPasswort(DependencyObject ziel)
        {
            return (SecureString)ziel.GetValue(SicheresPasswortEigenschaft);
        }
        public static void SetSicheresPasswort(DependencyObject ziel, SecureString wert)
        {
            ziel.SetValue(SicheresPasswortEigenschaft, wert);
        }

        public static readonly DependencyProperty SicheresPasswortEigenschaft
                = DependencyProperty.RegisterAttached(SICHERESPASSWORT, typeof(SecureString), typeof(Passwort),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None,
                new PropertyChangedCallback(sicheresPasswortGeaendert)));
    }
}
