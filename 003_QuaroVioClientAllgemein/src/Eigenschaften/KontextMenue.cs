/*
 * Defines WPF attached properties that let an element carry data for a context menu. There are
 * five int fields, a source of any type, a string for a table, and a RelayCommand. Every property
 * is registered on the static KontextMenue type with UIPropertyMetadata and no callbacks, so
 * values are only stored and read back through the Get/Set pairs. Ints default to 0, and the other
 * properties default to null.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Eigenschaften
{
    /// <summary>
    /// Each Get/Set pair here takes the element as steuerelement and the value as wert. The method
    /// suffix must equal the registered name.
    /// </summary>
    public static class KontextMenue
    {
        /// <summary>
        /// These strings are the registered names. "KontextmenueFeld1" must match
        /// GetKontextmenueFeld1 and SetKontextmenueFeld1, and the same holds for every other
        /// constant.
        /// </summary>
        private const string KONTEXTMENUE1 = "KontextmenueFeld1";
        private const string KONTEXTMENUE2 = "KontextmenueFeld2";
        private const string KONTEXTMENUE3 = "KontextmenueFeld3";
        private const string KONTEXTMENUE4 = "KontextmenueFeld4";
        private const string KONTEXTMENUE5 = "KontextmenueFeld5";
        private const string KONTEXTMENUEQUELLE = "KontextmenueQuelle";
        private const string KONTEXTMENUETABELLE = "KontextmenueTabelle";
        private const string KONTEXTMENUEKOMMANDO = "KontextmenueKommando";

        /// <summary>
        /// This field and tabelleKontextmenueEigenschaft are public, unlike the others. That lets
        /// outside code use the DependencyProperty object directly, for example with GetValue,
        /// ClearValue or bindings.
        /// </summary>
        public static readonly DependencyProperty kontextmenue1Eigenschaft = 
            DependencyProperty.RegisterAttached(KONTEXTMENUE1, typeof(int), typeof(KontextMenue), new UIPropertyMetadata(0));

        /// <summary>
        /// The default is 0, so an element that was never given a Feld1 value returns 0. A stored 0
        /// therefore looks the same as no value at all.
        /// </summary>
        public static int GetKontextmenueFeld1(DependencyObject steuerelement)
        {
            return (int)steuerelement.GetValue(kontextmenue1Eigenschaft);
        }

        public static void SetKontextmenueFeld1(DependencyObject steuerelement, int wert)
        {
            steuerelement.SetValue(kontextmenue1Eigenschaft, wert);
        }

        private static readonly DependencyProperty kontextmenue2Eigenschaft =
            DependencyProperty.RegisterAttached(KONTEXTMENUE2, typeof(int), typeof(KontextMenue), new UIPropertyMetadata(0));

        public static int GetKontextmenueFeld2(DependencyObject steuerelement)
        {
            return (int)steuerelement.GetValue(kontextmenue2Eigenschaft);
        }

        public static void SetKontextmenueFeld2(DependencyObject steuerelement, int wert)
        {
            steuerelement.SetValue(kontextmenue2Eigenschaft, wert);
        }

        private static readonly DependencyProperty kontextmenue3Eigenschaft =
            DependencyProperty.RegisterAttached(KONTEXTMENUE3, typeof(int), typeof(KontextMenue), new UIPropertyMetadata(0));

        public static int GetKontextmenueFeld3(DependencyObject steuerelement)
        {
            return (int)steuerelement.GetValue(kontextmenue3Eigenschaft);
        }

        public static void SetKontextmenueFeld3(DependencyObject steuerelement, int wert)
        {
            steuerelement.SetValue(kontextmenue3Eigenschaft, wert);
        }

        private static readonly DependencyProperty kontextmenue4Eigenschaft =
            DependencyProperty.RegisterAttached(KONTEXTMENUE4, typeof(int), typeof(KontextMenue), new UIPropertyMetadata(0));

        public static int GetKontextmenueFeld4(DependencyObject steuerelement)
        {
            return (int)steuerelement.GetValue(kontextmenue4Eigenschaft);
        }

        public static void SetKontextmenueFeld4(DependencyObject steuerelement, int wert)
        {
            steuerelement.SetValue(kontextmenue4Eigenschaft, wert);
        }

        private static readonly DependencyProperty kontextmenue5Eigenschaft =
            DependencyProperty.RegisterAttached(KONTEXTMENUE5, typeof(int), typeof(KontextMenue), new UIPropertyMetadata(0));

        public static int GetKontextmenueFeld5(DependencyObject steuerelement)
        {
            return (int)steuerelement.GetValue(kontextmenue5Eigenschaft);
        }

        public static void SetKontextmenueFeld5(DependencyObject steuerelement, int wert)
        {
            steuerelement.SetValue(kontextmenue5Eigenschaft, wert);
        }
        
        
        /// <summary>
        /// Typed as object, so SetValue accepts any value, including null. Callers must check the
        /// type of what GetKontextmenueQuelle returns.
        /// </summary>
        private static readonly DependencyProperty quelleKontextmenueEigenschaft =
            DependencyProperty.RegisterAttached(KONTEXTMENUEQUELLE, typeof(object), typeof(KontextMenue), new UIPropertyMetadata(null));

        public static object GetKontextmenueQuelle(DependencyObject steuerelement)
        {
            return steuerelement.GetValue(quelleKontextmenueEigenschaft);
        }

        public static void SetKontextmenueQuelle(DependencyObject steuerelement, object wert)
        {
            steuerelement.SetValue(quelleKontextmenueEigenschaft, wert);
        }
        
        
        /// <summary>
        /// The default is null, so GetKontextmenueTabelle returns null for an element that has no
        /// table set.
        /// </summary>
        public static readonly DependencyProperty tabelleKontextmenueEigenschaft =
            DependencyProperty.RegisterAttached(KONTEXTMENUETABELLE, typeof(string), typeof(KontextMenue), new UIPropertyMetadata((object)null));

        public static string GetKontextmenueTabelle(DependencyObject steuerelement)
        {
            return (string)steuerelement.GetValue(tabelleKontextmenueEigenschaft);
        }

        public static void SetKontextmenueTabelle(DependencyObject steuerelement, string wert)
        {
            steuerelement.SetValue(tabelleKontextmenueEigenschaft, wert);
        }
        
        
        /// <summary>
        /// Only RelayCommand instances, or null, can be stored here. SetValue rejects a value of
        /// any other type with an ArgumentException.
        /// </summary>
        private static readonly DependencyProperty kommandoKontextmenueEigenschaft =
            DependencyProperty.RegisterAttached(KONTEXTMENUEKOMMANDO, typeof(RelayCommand), typeof(KontextMenue), new UIPropertyMetadata(null));

        /// <summary>
        /// Returns null for an element without a command, so callers must check for null before
        /// using the result.
        /// </summary>
        public static RelayCommand GetKontextmenueKommando(DependencyObject steuerelement)
        {
            return (RelayCommand)steuerelement.GetValue(kommandoKontextmenueEigenschaft);
        }

        public static void SetKontextmenueKommando(DependencyObject steuerelement, RelayCommand wert)
        {
            steuerelement.SetValue(kommandoKontextmenueEigenschaft, wert);
        }

    }
}
