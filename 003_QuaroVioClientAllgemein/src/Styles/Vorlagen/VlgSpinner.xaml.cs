/*
 * A WPF numeric spinner control whose bounds and current value are string dependency properties.
 * Change callbacks parse the bounds into two cached double fields, which both the stepping and the
 * validation code read. Lazily created up and down commands move the value by one toward the
 * cached maximum or minimum, and snap it to that bound once it is reached or passed. Typed text
 * and pasted text are checked by building the text the box would hold after the edit, and are
 * accepted only if it parses as a number inside the cached range. Parse errors in the bounds are
 * passed to Fehlermeldungen.meldungNormal instead of being thrown.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace QuaroVio.Client.Allgemein.Styles.Vorlagen
{
    /// <summary>
    /// Interaktionslogik für VlgSpinner.xaml
    /// </summary>
    public partial class VlgSpinner : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// The default "0" is not a change, so this callback does not run until minimum is set. The
        /// cached minimum then keeps its field default of 0, which matches.
        /// </summary>
        private static readonly DependencyProperty _minimum = DependencyProperty.Register("minimum", typeof(string), typeof(VlgSpinner), new FrameworkPropertyMetadata(0.ToString(), FrameworkPropertyMetadataOptions.None, new PropertyChangedCallback(beimMinimumAendern)));
        /// <summary>
        /// Until maximum is set, the cached range is 0 to 0, so validation accepts only a value of
        /// 0.
        /// </summary>
        private static readonly DependencyProperty _maximum = DependencyProperty.Register("maximum", typeof(string), typeof(VlgSpinner), new FrameworkPropertyMetadata(0.ToString(), FrameworkPropertyMetadataOptions.None, new PropertyChangedCallback(beimMaximumAendern)));
        /// <summary>
        /// Has no change callback. Bindings write through SetValue directly, so the PropertyChanged
        /// raised in the wert setter fires only when code assigns the CLR property.
        /// </summary>
        private static readonly DependencyProperty _wert = DependencyProperty.Register("wert", typeof(string), typeof(VlgSpinner), new FrameworkPropertyMetadata(0.ToString()));
        private static readonly DependencyProperty _statusBarText = DependencyProperty.Register("statusBarText", typeof(string), typeof(VlgSpinner), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.None, new PropertyChangedCallback(beimStatusBarTextAendern)));

        /// <summary>
        /// Numeric copies of minimum and maximum. Only the callbacks update them, so an unparseable
        /// bound leaves the previous value in place.
        /// </summary>
        private double _kleinsterWert;
        private double _groessterWert;
        private RelayCommand _zaehleHoch;
        private RelayCommand _zaehleRunter;

        /// <summary>
        /// Created on first access and reused afterwards, so every binding gets the same command
        /// instance.
        /// </summary>
        public RelayCommand zaehleHoch
        {
            get
            {
                if (_zaehleHoch == null)
                {
                    _zaehleHoch = new RelayCommand(new Action(hochZaehlen));
                }

                return _zaehleHoch;
            }
        }

        public RelayCommand zaehleRunter
        {
            get
            {
                if (_zaehleRunter == null)
                {
                    _zaehleRunter = new RelayCommand(new Action(runterZaehlen));
                }

                return _zaehleRunter;
            }
        }

        public string minimum
        {
            get { return (string)GetValue(_minimum); }
            set { SetValue(_minimum, value); }
        }

        public string maximum
        {
            get { return (string)GetValue(_maximum); }
            set { SetValue(_maximum, value); }
        }

        public string wert
        {
            get { return (string)GetValue(_wert); }
            set
            {
                SetValue(_wert, value);
                HinweisEigenschaftGeaendert("wert");
            }
        }

        public string statusBarText
        {
            get { return (string)GetValue(_statusBarText); }
            set { SetValue(_statusBarText, value); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public VlgSpinner()
        {
            InitializeComponent();
        }

        protected void HinweisEigenschaftGeaendert(string eigenschaft)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(eigenschaft));
            }
        }

        private void beimTextEingeben(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled to true suppresses the keystroke when the resulting text would not
            // be a valid in-range number.
            e.Handled = !validiereZahl(e.Text);
        }

        private void beimTextAusfuehrenVorbeurteilung(object sender, ExecutedRoutedEventArgs e)
        {
            // Only paste is checked here; other commands pass through untouched. The clipboard
            // text is validated as if it were typed at the caret.
            if (e.Command == ApplicationCommands.Paste)
            {
                e.Handled = !validiereZahl(Clipboard.GetText());
            }
        }

        private void hochZaehlen()
        {
            setzeNeuenWert(true);
        }

        private void runterZaehlen()
        {
            setzeNeuenWert(false);
        }

        /// <summary>
        /// Builds the prospective text by replacing the selection, or inserting at the caret when
        /// nothing is selected. For example, text "123" with caret 1 and "2" selected, typing "9",
        /// gives "1" + "9" + "3" = "193", which is then range-checked.
        /// </summary>
        private bool validiereZahl(string eingegebenerWert)
        {
            string aktuellerText = txtbxSpinner.Text;
            string selektierterText = txtbxSpinner.SelectedText;
            string zusammengesetzterText = "";
            int caretIndex = txtbxSpinner.CaretIndex;
            int selectLauenge = txtbxSpinner.SelectionLength;
            int endeSelektierten;
            bool istGueltigesIntervall = false;

            // Non-numeric input is rejected before any range check, so the method returns false.
            if (RegulaereAusdruecke.istNumerisch(eingegebenerWert))
            {
                if (selektierterText.Equals(""))
                {
                    endeSelektierten = caretIndex;
                }
                else
                {
                    endeSelektierten = caretIndex + selectLauenge;
                }
                zusammengesetzterText =
                                    aktuellerText.Substring(0, caretIndex) + eingegebenerWert +
                                    aktuellerText.Substring(endeSelektierten, aktuellerText.Length - endeSelektierten);
                istGueltigesIntervall = pruefeIntervall(zusammengesetzterText);

            }
            return istGueltigesIntervall;
        }

        /// <summary>
        /// The target bound is the maximum when stepping up and the minimum when stepping down. For
        /// example, with minimum 0, a value of 3 stepped down becomes 2, a value of 0 stays 0, and
        /// a value of -2 is set to 0.
        /// </summary>
        private void setzeNeuenWert(bool inkrement)
        {
            double interval;
            double wertAktuellerWert;
            double wertNeuerWert = 0;

            if (inkrement)
            {
                interval = _groessterWert;
            }
            else
            {
                interval = _kleinsterWert;
            }

            if (wert == null || wert.Equals(""))
            {
                // An empty or null value starts from the minimum in both directions.
                wertNeuerWert = _kleinsterWert;
            }
            else
            {
                wertAktuellerWert = Convert.ToDouble(wert);
                if ((inkrement && wertAktuellerWert < interval) || (!inkrement && wertAktuellerWert > interval))
                {
                    if (inkrement)
                    {
                        wertNeuerWert = wertAktuellerWert + 1;
                    }
                    else
                    {
                        wertNeuerWert = wertAktuellerWert - 1;
                    }
                }
                else
                {
                    wertNeuerWert = interval;
                }
            }
            // Assigned through the CLR property so that PropertyChanged("wert") is raised.
            wert = wertNeuerWert.ToString();
        }

        private bool pruefeIntervall(string text)
        {
            double wert;
            bool istIntervallzulaessig = false;
            try
            {
                wert = Convert.ToDouble(text);
                istIntervallzulaessig = (wert >= _kleinsterWert && wert <= _groessterWert);
            }
            catch
            {
                //  - silently catch format errors
            }
            return istIntervallzulaessig;
        }

        private static void beimMinimumAendern(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            VlgSpinner steuerelement = d as VlgSpinner;
            try
            {
                if (steuerelement != null)
                {
                    // Reads the property rather than e.NewValue; both hold the new value at this
                    // point.
                    steuerelement._kleinsterWert = Convert.ToDouble(steuerelement.minimum);
                }
            }

            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        private static void beimMaximumAendern(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            VlgSpinner steuerelement = d as VlgSpinner;
            try
            {
                if (steuerelement != null)
                {
                    // An empty maximum is ignored and the previous cached maximum is kept.
                    if (!steuerelement.maximum.Equals(""))
                    {
                        steuerelement._groessterWert = Convert.ToDouble(steuerelement.maximum);
                    }
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);

            }
        }

        private static void beimStatusBarTextAendern(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            VlgSpinner steuerelement = d as VlgSpinner;
            try
            {
                if (steuerelement != null)
                {
                    steuerelement.statusBarText = steuerelement.statusBarText;
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }
    }
}
