/*
 * Shows one DDG statistics value with its labels. The constructor sets the language from the user
 * configuration, starts an empty label list, decides whether the extra TextBlock is shown, then
 * binds the XAML to itself.
 */
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.DDGAnerkennung;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen {
    /// <summary>
    /// Interaktionslogik für DDGStatistikWert.xaml
    /// </summary>
    public partial class DDGStatistikWert : UserControl {
        private DDGStatistik _statistik;
        private List<string> _beschriftung;
        private Visibility _sichtbarkeitTextBlock;

        public DDGStatistik statistik { get { return _statistik; } set { _statistik = value; } }
        public List<string> beschriftung { get { return _beschriftung; } set { _beschriftung = value; } }
        public Visibility sichtbarkeitTextBlock { get { return _sichtbarkeitTextBlock; } set { _sichtbarkeitTextBlock = value; } }


        /// <summary>
        /// The parameterless form delegates with false, so that TextBlock starts collapsed.
        /// </summary>
        public DDGStatistikWert() : this(false) { }
        public DDGStatistikWert(bool textBlockSichtbar) {
            Language = XmlLanguage.GetLanguage(BenutzerKonfiguration.LadeSpracheinstellung());
            // Starts with an empty list, so the labels are never null unless a caller replaces
            // them.
            beschriftung = new List<string>();
            InitializeComponent();
            // Collapsed rather than Hidden, so the hidden TextBlock takes up no layout space.
            if (textBlockSichtbar) sichtbarkeitTextBlock = Visibility.Visible;
            else sichtbarkeitTextBlock = Visibility.Collapsed;
            // Assigned after the visibility is decided, so the first binding pass already sees the
            // chosen value.
            DataContext = this;
        }
    }
}
