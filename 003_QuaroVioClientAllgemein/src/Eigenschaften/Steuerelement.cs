using QuaroVio.Client.Allgemein.BasisKlassen;
using System.Windows;

namespace QuaroVio.Client.Allgemein.Eigenschaften
{
    /// <summary>
    /// In dieser Ableitung von DependencyObject werden verschiedene Eigenschaften von Steuerelementen abgelegt.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Jede Verwendung einer Eigenschaft muss mit dem Namen der Eigenschaft im Namensraum so beginnen:
    /// QuaroVio.Client.Allgemein.Eigenschaften.IrgendeEigenschaft="True"
    /// </para>
    /// <para>
    /// Jede Eigenschaft von WPF hat zwei grundlegende Methoden, sonst hagt das Designer, dies ist auch beim Nutzer zu verwenden:
    /// <para>Die Wertemethod Set... hat "immer" zwei Parameter, die Objektquelle (DependencyObject) und der Wert als Objekt.</para>
    /// <para>Die Wertemethod Get... hat "immer" einen Parameter, dass Objekt (DependencyObject). Der Rückgabewert ist der Wert als Objekt.</para>
    /// <para>Für jede Verwendung einer Eigenschaft im Steuerelement ist ein separater Dependency.Property zu erschaffen. Nur so kann der Designer
    /// und Icons funktionieren, als wenn alle verwendeten Eigenschaften "normal" sind. </para>
    /// </para>
    /// </remarks>
    public static class Steuerelement
    {
        /// <summary>
        /// Konstanten zum Zugriff auf die Eigenschaften.
        /// </summary>
        private const string FELDIMHINTERGRUND = "FeldIstImHintergrund";
        /// <summary>
        /// Each registered name must equal the suffix of its public Get/Set pair, otherwise XAML
        /// cannot resolve the attached property.
        /// </summary>
        private const string WECHSELFELDPERENTER = "WechselFeldPerEnter";
        private const string WERTISTNUMERISCH = "WertIstNumerisch";

        /// <summary>
        /// Mit dieser Eigenschaft bestimmt man, dass das Feld kurz steht im Hintergrund vorgehalten werden soll.
        /// </summary>
        private static readonly DependencyProperty feldImHintergrundEigenschaft =
            DependencyProperty.RegisterAttached(FELDIMHINTERGRUND,
                typeof(bool), typeof(Steuerelement),
                new UIPropertyMetadata(false));

        public static bool GetFeldIstImHintergrund(UIElement steuerelement)
        {
            // The default false means GetValue always returns a bool here, never null.
            return (bool) steuerelement.GetValue(feldImHintergrundEigenschaft);
        }

        public static void SetFeldIstImHintergrund(UIElement steuerelement, bool wert)
        {
            steuerelement.SetValue(feldImHintergrundEigenschaft, wert);
        }



        /// <summary>
        /// Defaults to true, so every element is opted in unless it is explicitly set to false.
        /// </summary>
        private static readonly DependencyProperty wechselFeldPerEnterEigenschaft =
            DependencyProperty.RegisterAttached(WECHSELFELDPERENTER,
                typeof(bool), typeof(Steuerelement),
                new UIPropertyMetadata(true));

        /// <summary>
        /// Takes DependencyObject rather than UIElement, so it can also be attached to non-UI
        /// elements.
        /// </summary>
        public static bool GetWechselFeldPerEnter(DependencyObject steuerelement)
        {
            return (bool) steuerelement.GetValue(wechselFeldPerEnterEigenschaft);
        }

        public static void SetWechselFeldPerEnter(DependencyObject steuerelement, bool wert)
        {
            steuerelement.SetValue(wechselFeldPerEnterEigenschaft, wert);
        }



        /// <summary>
        /// Diese Präferenz bezeichnet ein Steuerelement als "numerisch".
        /// </summary>
        private static readonly DependencyProperty wertIstNumerischEigenschaft =
            DependencyProperty.RegisterAttached(WERTISTNUMERISCH,
                typeof(bool?), typeof(Steuerelement));

        /// <summary>
        /// No metadata is given, so the default is null: three states, where null means not set and
        /// differs from false.
        /// </summary>
        public static bool? GetWertIstNumerisch(UIElement steuerelement)
        {
            return (bool?) steuerelement.GetValue(wertIstNumerischEigenschaft);
        }

        public static void SetWertIstNumerisch(UIElement steuerelement, bool? wert)
        {
            steuerelement.SetValue(wertIstNumerischEigenschaft, wert);
        }

        /// <summary>
        /// Diese Methode prüft sicher über eine Eigenschaft des Steuerelements oder dem Wert der Anhängigen Eigenschaft
        /// "feldIstImHintergrund" ob das Steuerelement sich im Hintergrund befindet, also wieder zurück gesetzt werden soll.
        /// </summary>
        public static bool PruefeFeldImHintergrund(UIElement uiElement)
        {
            // The two date controls keep their own IstImHintergrund; for them the attached value
            // is never read, even if it was set.
            if (uiElement is DatumAuswahl st)
            {
                return st.IstImHintergrund;
            }

            if (uiElement is DatePickerBasis std)
            {
                return std.IstImHintergrund;
            }

            return GetFeldIstImHintergrund(uiElement);
        }

        /// <summary>
        /// Diese Methode setzt sicher über eine Eigenschaft des Steuerelements oder dem Wert der Anhängigen Eigenschaft
        /// "feldIstImHintergrund" ob das Steuerelement sich im Hintergrund befindet, also wieder zurück gesetzt werden soll.
        /// </summary>
        public static void SetzeFeldIstImHintergrund(UIElement uiElement, bool sollInHintergrund)
        {
            // Uses the same type checks in the same order as PruefeFeldImHintergrund, so a value
            // set here is read back from the same store.
            if (uiElement is DatumAuswahl st)
            {
                st.IstImHintergrund = sollInHintergrund;
            }
            else if (uiElement is DatePickerBasis std)
            {
                std.IstImHintergrund = sollInHintergrund;
            }
            else
            {
                SetFeldIstImHintergrund(uiElement, sollInHintergrund);
            }
        }
    }
}
