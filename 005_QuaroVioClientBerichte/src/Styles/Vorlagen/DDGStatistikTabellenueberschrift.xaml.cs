/*
 * Table heading for the DDG statistics, formatted in the user's configured language.
 */
using QuaroVio.Client.Allgemein.Funktionen;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen {
    /// <summary>
    /// Interaktionslogik für DDGStatistikTabellenueberschrift.xaml
    /// </summary>
    public partial class DDGStatistikTabellenueberschrift : UserControl {
        public DDGStatistikTabellenueberschrift() {
            // Set before InitializeComponent so the elements built from the XAML inherit the
            // language, which WPF uses to format numbers and dates in bindings.
            Language = XmlLanguage.GetLanguage(BenutzerKonfiguration.LadeSpracheinstellung());
            InitializeComponent();
        }
    }
}
