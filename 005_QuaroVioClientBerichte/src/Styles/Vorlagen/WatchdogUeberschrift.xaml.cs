/*
 * Watchdog report heading with a caller-set title and the creation time, bound to this control.
 */
using QuaroVio.Client.Allgemein.Funktionen;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen {
    /// <summary>
    /// Interaktionslogik für WatchdogUeberschrift.xaml
    /// </summary>
    public partial class WatchdogUeberschrift : UserControl {
        public WatchdogUeberschrift() {
            Language = XmlLanguage.GetLanguage(BenutzerKonfiguration.LadeSpracheinstellung());
            InitializeComponent();
            DataContext = this;
            // Captured at construction with the time of day, after DataContext has been assigned.
            datum = DateTime.Now;
        }

        private string _ueberschrift;
        /// <summary>
        /// Stays null until set; like datum, it raises no change notification.
        /// </summary>
        public string ueberschrift { get { return _ueberschrift; } set { _ueberschrift = value; } }


        private DateTime _datum;
        public DateTime datum { get { return _datum; } set { _datum = value; } }

    }
}
