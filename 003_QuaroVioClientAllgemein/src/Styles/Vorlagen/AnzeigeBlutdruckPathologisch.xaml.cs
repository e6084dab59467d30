/*
 * Shows or hides a warning that a blood-pressure reading is pathological, based on five bound
 * dependency properties: systolic, diastolic, groesse, stammdaten and datum. Any change to one of
 * them runs a static callback, which calls ueberpruefeBlutdruckPathologisch. That method passes
 * the current values to a BlutdruckPathologisch instance and stores the outcome in
 * sichtbarkeitPathologisch. sichtbarkeitPathologisch raises PropertyChanged, so the XAML can bind
 * to it. Exceptions from a recheck go to Fehlermeldungen.meldungNormal instead of leaving the
 * property change.
 */
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Funktionen.PruefungBlutdruck;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.Styles.Vorlagen
{
    /// <summary>
    /// Interaction logic for AnzeigeBlutdruckPathologisch.xaml
    /// </summary>
    public partial class AnzeigeBlutdruckPathologisch : UserControl, INotifyPropertyChanged
    {


        /// <summary>
        /// Every recheck of this control uses this one checker. Its reference values are set once,
        /// in the constructor.
        /// </summary>
        private BlutdruckPathologisch _blutdruckPath = new BlutdruckPathologisch(false);
        /// <summary>
        /// Starts Hidden, so no warning shows until a check has returned true.
        /// </summary>
        private Visibility _sichtbarkeitPathologisch = Visibility.Hidden;

        public Visibility sichtbarkeitPathologisch
        {
            get { return this._sichtbarkeitPathologisch; }
            // The setter notifies on every assignment, even an unchanged one. A recheck that ends
            // true therefore raises two notifications: Hidden, then Visible.
            set
            {
                this._sichtbarkeitPathologisch = value;
                this.HinweisEigenschaftGeaendert("sichtbarkeitPathologisch");
            }
        }

        public AnzeigeBlutdruckPathologisch()
        {
            InitializeComponent();

            // Reference values are loaded only when a main window already exists. Otherwise
            // ReferenzwerteBlutdruck keeps whatever the BlutdruckPathologisch constructor left in
            // it.
            if (Application.Current.MainWindow != null)
            {
                _blutdruckPath.ReferenzwerteBlutdruck = Diction.ladeDaten(false).sdsBlutdruck;
            }
        }

        protected void HinweisEigenschaftGeaendert(string eigenschaft)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eigenschaft));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void ueberpruefeBlutdruckPathologisch()
        {
            // Resetting first means every path that does not end in a true result leaves the
            // warning hidden. That covers a missing date, a false result and an exception from
            // pruefePathologisch.
            this.sichtbarkeitPathologisch = Visibility.Hidden;

            // Example: clearing datum back to null hides a warning that was shown before.
            if (!this.datum.HasValue)
            {
                return;
            }

            // The int pressures and groesse are widened to double, and they arrive as 0.0 until
            // bound. The DateTime cast holds because HasValue was checked above.
            if (this._blutdruckPath.pruefePathologisch(this.stammdaten.geburtsdatum,
                                                    this.stammdaten.geschlechtFaul,
                                                    (DateTime)this.datum,
                                                    (double)this.blutdruckSystolisch,
                                                    (double)this.blutdruckDiastolisch,
                                                    (double)this.groesse))
            {
                this.sichtbarkeitPathologisch = Visibility.Visible;
            }
        }

        /// <summary>
        /// Registered with aktualisiereBerechnung, as are diastolic, groesse and datum. WPF invokes
        /// the callback only when the effective value changes, so assigning the same number again
        /// does not recheck.
        /// </summary>
        private static readonly DependencyProperty _blutdruckSystolisch =
            DependencyProperty.Register("blutdruckSystolisch",
                                        typeof(int),
                                        typeof(AnzeigeBlutdruckPathologisch),
                                        new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.None, aktualisiereBerechnung));

        public int blutdruckSystolisch
        {
            get { return (int)this.GetValue(_blutdruckSystolisch); }
            set { this.SetValue(_blutdruckSystolisch, value); }
        }

        private static readonly DependencyProperty _blutdruckDiastolisch =
            DependencyProperty.Register("blutdruckDiastolisch",
                                        typeof(int),
                                        typeof(AnzeigeBlutdruckPathologisch),
                                        new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.None, aktualisiereBerechnung));

        public int blutdruckDiastolisch
        {
            get { return (int)this.GetValue(_blutdruckDiastolisch); }
            set { this.SetValue(_blutdruckDiastolisch, value); }
        }


        private static readonly DependencyProperty _groesse =
            DependencyProperty.Register("groesse",
                                        typeof(double),
                                        typeof(AnzeigeBlutdruckPathologisch),
                                        new FrameworkPropertyMetadata((double)0, FrameworkPropertyMetadataOptions.None, aktualisiereBerechnung));

        public double groesse
        {
            get { return (double)this.GetValue(_groesse); }
            set { this.SetValue(_groesse, value); }
        }

        /// <summary>
        /// stammdaten alone uses aktualisiereStammdaten, which compares the old and new values
        /// before it rechecks.
        /// </summary>
        private static readonly DependencyProperty _stammdaten =
            DependencyProperty.Register("stammdaten",
                                        typeof(struktStammdaten),
                                        typeof(AnzeigeBlutdruckPathologisch),
                                        new FrameworkPropertyMetadata(new struktStammdaten(), FrameworkPropertyMetadataOptions.None, aktualisiereStammdaten));

        public struktStammdaten stammdaten
        {
            get { return (struktStammdaten)this.GetValue(_stammdaten); }
            set { this.SetValue(_stammdaten, value); }
        }

        private static readonly DependencyProperty _datum =
            DependencyProperty.Register("datum",
                                        typeof(DateTime?),
                                        typeof(AnzeigeBlutdruckPathologisch),
                                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, aktualisiereBerechnung));

        public DateTime? datum
        {
            get { return (DateTime?)this.GetValue(_datum); }
            set { this.SetValue(_datum, value); }
        }

        /// <summary>
        /// The callback ignores e and reads every input from the control, so one method serves all
        /// four properties it is registered on.
        /// </summary>
        private static void aktualisiereBerechnung(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                AnzeigeBlutdruckPathologisch a = d as AnzeigeBlutdruckPathologisch;
                // Only datum can deliver null here, and the check then hides the warning.
                if (a != null)
                {
                    a.ueberpruefeBlutdruckPathologisch();
                }
            }
            catch (Exception ex)
            {
                // Reporting here keeps a failed check from escaping SetValue or the binding that
                // set the property.
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        private static void aktualisiereStammdaten(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                AnzeigeBlutdruckPathologisch a = d as AnzeigeBlutdruckPathologisch;
                if (a != null)
                {
                    // A null new value, or one of another type, skips the check and leaves the
                    // warning as it was.
                    if (e.NewValue is struktStammdaten itemNeu)
                    {
                        // Example: an old geschlechtFaul of null with a new one set, or both set,
                        // falls through to the full recheck below.
                        if (e.OldValue is struktStammdaten itemAlt)
                        {
                            // Dropping a previously set geschlechtFaul does not re-check, so the
                            // last warning is hidden.
                            if ((itemAlt.geschlechtFaul != null) && (itemNeu.geschlechtFaul == null))
                            {
                                a.sichtbarkeitPathologisch = Visibility.Hidden;
                                return;
                            }
                        }

                        // Every change not caught above reruns the whole check with the new
                        // stammdaten.
                        a.ueberpruefeBlutdruckPathologisch();
                    }

                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

    }
}
