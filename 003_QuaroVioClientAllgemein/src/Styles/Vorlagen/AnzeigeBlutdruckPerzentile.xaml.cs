/*
 * Computes blood-pressure percentiles from bound systolic and diastolic values, groesse,
 * stammdaten and datum, and shows the result only when the evaluation succeeds. Each change to
 * these dependency properties runs a static callback, which calls ermittlePerzentile. That method
 * hides the display, skips a missing date or an age above 18, and otherwise passes the values to a
 * BlutdruckPerzentile instance. On success it shows the display and raises PropertyChanged for the
 * result object and the text names the XAML binds to. Exceptions go to
 * Fehlermeldungen.meldungNormal.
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
    /// Interaction logic for AnzeigeBlutdruckPerzentile.xaml
    /// </summary>
    public partial class AnzeigeBlutdruckPerzentile : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// Becomes Visible only after ErmittlePerzentile has returned true.
        /// </summary>
        private Visibility _sichtbarkeitPerzentile = Visibility.Hidden;

        public Visibility SichtbarkeitPerzentile
        {
            get { return this._sichtbarkeitPerzentile; }
            set
            {
                // Notifies on every assignment, even an unchanged one, so each evaluation raises
                // at least one notification for this name.
                this._sichtbarkeitPerzentile = value;
                this.HinweisEigenschaftGeaendert("SichtbarkeitPerzentile");
            }
        }

        /// <summary>
        /// The instance is never replaced in this class, so bindings through BlutdruckPerzentile
        /// always reach this same object.
        /// </summary>
        private BlutdruckPerzentile _blutdruckPerzentile = new BlutdruckPerzentile(false);

        public BlutdruckPerzentile BlutdruckPerzentile
        {
            get { return this._blutdruckPerzentile; }
        }

        public AnzeigeBlutdruckPerzentile()
        {
            InitializeComponent();

            // Reference values are loaded only when a main window exists. Otherwise the evaluation
            // uses what the BlutdruckPerzentile constructor set.
            if (Application.Current.MainWindow != null)
            {
                _blutdruckPerzentile.ReferenzwerteBlutdruck = Diction.ladeDaten(false).sdsBlutdruck;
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

        private void ermittlePerzentile()
        {
            // Hiding first means every exit short of a true result leaves the display hidden. That
            // covers no date, an age above 18, a false result and an exception.
            this.SichtbarkeitPerzentile = Visibility.Hidden;

            if (!this.datum.HasValue)
            {
                return;
            }

            // Example: an age of 18 continues to the evaluation, while 19 returns with the display
            // hidden.
            if (BasisEingabe.berechneAlter(this.datum, this.stammdaten.geburtsdatum) > 18) //Bis 18 Jahren kann eine Auswertung vorgenommen werden
            {
                return;
            }

            // datum.Value cannot throw here because of the HasValue check. The int pressures are
            // passed as they are.
            if (this._blutdruckPerzentile.ErmittlePerzentile(
                                                    this.stammdaten.geburtsdatum,
                                                    this.stammdaten.geschlechtFaul,
                                                    this.datum.Value,
                                                    this.blutdruckSystolisch,
                                                    this.blutdruckDiastolisch,
                                                    this.groesse))
            {
                this.SichtbarkeitPerzentile = Visibility.Visible;

                // The result object keeps the same reference, so this notification is what makes
                // bindings re-read it. The text names are raised only on success, so after a false
                // result their bindings keep the old text while the display is hidden.
                this.HinweisEigenschaftGeaendert("BlutdruckPerzentile");
                this.HinweisEigenschaftGeaendert("TextPerzentilDiastolisch");
                this.HinweisEigenschaftGeaendert("TextPerzentilSystolisch");
                this.HinweisEigenschaftGeaendert("TextSDSDiastolisch");
                this.HinweisEigenschaftGeaendert("TextSDSSystolisch");
                this.HinweisEigenschaftGeaendert("TextReferenzwerte");
            }

        }

        /// <summary>
        /// Registered with aktualisiereBerechnung, like diastolic, groesse and datum. WPF invokes
        /// the callback only when the effective value changes.
        /// </summary>
        private static readonly DependencyProperty _blutdruckSystolisch =
            DependencyProperty.Register("blutdruckSystolisch",
                                        typeof(int),
                                        typeof(AnzeigeBlutdruckPerzentile),
                                        new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.None, aktualisiereBerechnung));

        public int blutdruckSystolisch
        {
            get { return (int)this.GetValue(_blutdruckSystolisch); }
            set { this.SetValue(_blutdruckSystolisch, value); }
        }

        private static readonly DependencyProperty _blutdruckDiastolisch =
            DependencyProperty.Register("blutdruckDiastolisch",
                                        typeof(int),
                                        typeof(AnzeigeBlutdruckPerzentile),
                                        new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.None, aktualisiereBerechnung));

        public int blutdruckDiastolisch
        {
            get { return (int)this.GetValue(_blutdruckDiastolisch); }
            set { this.SetValue(_blutdruckDiastolisch, value); }
        }


        private static readonly DependencyProperty _groesse =
            DependencyProperty.Register("groesse",
                                        typeof(double),
                                        typeof(AnzeigeBlutdruckPerzentile),
                                        new FrameworkPropertyMetadata((double)0, FrameworkPropertyMetadataOptions.None, aktualisiereBerechnung));

        public double groesse
        {
            get { return (double)this.GetValue(_groesse); }
            set { this.SetValue(_groesse, value); }
        }

        private static readonly DependencyProperty _stammdaten =
            DependencyProperty.Register("stammdaten",
                                        typeof(struktStammdaten),
                                        typeof(AnzeigeBlutdruckPerzentile),
                                        new FrameworkPropertyMetadata(new struktStammdaten(), FrameworkPropertyMetadataOptions.None, aktualisiereStammdaten));

        public struktStammdaten stammdaten
        {
            get { return (struktStammdaten)this.GetValue(_stammdaten); }
            set { this.SetValue(_stammdaten, value); }
        }

        /// <summary>
        /// Null by default, so nothing is evaluated until a date is bound.
        /// </summary>
        private static readonly DependencyProperty _datum =
            DependencyProperty.Register("datum",
                                        typeof(DateTime?),
                                        typeof(AnzeigeBlutdruckPerzentile),
                                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, aktualisiereBerechnung));

        public DateTime? datum
        {
            get { return (DateTime?)this.GetValue(_datum); }
            set { this.SetValue(_datum, value); }
        }

        /// <summary>
        /// The callback ignores e and reads all inputs from the control, so the order in which
        /// bound properties arrive does not matter. Each change simply re-evaluates with whatever
        /// values are set at that moment.
        /// </summary>
        private static void aktualisiereBerechnung(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                AnzeigeBlutdruckPerzentile a = d as AnzeigeBlutdruckPerzentile;
                // Only datum can deliver null here; ermittlePerzentile then hides the display.
                if (a != null)
                {
                    a.ermittlePerzentile();
                }
            }
            catch (Exception ex)
            {
                // Reporting here keeps an evaluation error from escaping SetValue or the binding
                // that changed the property.
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        private static void aktualisiereStammdaten(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                AnzeigeBlutdruckPerzentile a = d as AnzeigeBlutdruckPerzentile;
                if (a != null)
                {
                    // A null new value, or one of another type, skips the evaluation and leaves
                    // the display as it was.
                    if (e.NewValue is struktStammdaten itemNeu)
                    {
                        // Example: an old geschlechtFaul of null with a new one set, or both set,
                        // falls through to the full evaluation below.
                        if (e.OldValue is struktStammdaten itemAlt)
                        {
                            // A change that drops a previously set geschlechtFaul does not
                            // recalculate, so the last result is hidden. When there is no
                            // old value, the evaluation always runs.
                            if ((itemAlt.geschlechtFaul != null) && (itemNeu.geschlechtFaul == null))
                            {
                                a.SichtbarkeitPerzentile = Visibility.Hidden;
                                return;
                            }
                        }

                        // Every change not caught above reruns the evaluation with the new
                        // stammdaten.
                        a.ermittlePerzentile();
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
