using System;
using System.Windows.Controls;
using System.Windows;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using System.Windows.Input;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Basisklasse für die Einheitenanzeige in der Wertbearbeitung.
    /// </summary>
    public class EingabeBerechnung : UserControl
    {
        /// <summary>
        /// Verknüpft ein DependecyProperty mit dem Style für die TextBox
        /// </summary>
        private static readonly DependencyProperty _styleTextBoxEigenschaft =
            DependencyProperty.Register(
                "StyleTextBox", typeof(Style), typeof(EingabeBerechnung), new FrameworkPropertyMetadata()
            );

        /// <summary>
        /// Verknüpft ein DependecyProperty mit dem Style für den TextBlock
        /// </summary>
        private static readonly DependencyProperty _styleTextBlockEigenschaft =
            DependencyProperty.Register(
                "StyleTextBlock", typeof(Style), typeof(EingabeBerechnung), new FrameworkPropertyMetadata()
            );

        /// <summary>
        /// Verknüpft ein DependecyProperty mit der Eigenschaft für den Wert.
        /// </summary>
        private static readonly DependencyProperty _wertEigenschaft =
            DependencyProperty.Register(
                "Wert", typeof(string), typeof(EingabeBerechnung), new FrameworkPropertyMetadata()
            );

        /// <summary>
        /// Verknüpft ein DependecyProperty mit der Eigenschaft, ob Dateneingaben erlaubt sind.
        /// </summary>
        private static readonly DependencyProperty _istDateneingabeErlaubtEigenschaft =
            DependencyProperty.Register(
                "IstDateneingabeErlaubt", typeof(bool), typeof(EingabeBerechnung), 
                new FrameworkPropertyMetadata(true, beiSichtbarkeitAendern) // Die Änderung aktuell nur bei bool machen.
            );

        /// <summary>
        /// Verknüpft ein DependecyProperty mit der Eigenschaft für Sichtbarkeit der Anzeige.
        /// </summary>
        private static readonly DependencyProperty _sichtbarkeitTextBoxEigenschaft =
            DependencyProperty.Register(
                "SichtbarkeitTextBox", typeof(Visibility), typeof(EingabeBerechnung), 
                new FrameworkPropertyMetadata(Visibility.Visible)
            );

        /// <summary>
        /// Verknüpft ein DependecyProperty mit der Eigenschaft für Sichtbarkeit der Anzeige.
        /// </summary>
        private static readonly DependencyProperty _sichtbarkeitTextBlockEigenschaft =
            DependencyProperty.Register(
                "SichtbarkeitTextBlock", typeof(Visibility), typeof(EingabeBerechnung), 
                new FrameworkPropertyMetadata(Visibility.Collapsed)
            );

        /// <summary>
        /// Passt die Sichtbarkeit der TextBlock/TextBox anhängig von <see cref="IstDateneingabeErlaubt"/>.
        /// Sind keine eingabe möglich (<see cref="IstDateneingabeErlaubt"/> ist <c>false</c>) dann wird die <see cref="TextBox"/> ausgeblendet und 
        /// die <see cref="TextBlock"/> wird eingebendet. Ist eine Dateneingabe möglich, wird der Vorgang umgekehrt.
        /// Beim Ausblenden der <see cref="TextBox"/> wird der Focus zum nächsten Element verlegt.
        /// Die aufrufende Methode muss sicher stellen, dass die richtige Instanz übergeben wird.
        /// </summary>
        /// <param name="d">Die Instanz, der Eigenschaften angezeigt werden soll.</param>
        /// <param name="e">Enthält die alten und neuen Daten.</param>
        private static void beiSichtbarkeitAendern(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Runs inside the property system's change notification, so an exception here is
            // reported and swallowed rather than breaking the binding update.
            try
            {
                // The callback is static and shared by all instances; the instance comes only from
                // d, and anything other than an EingabeBerechnung is ignored.
                EingabeBerechnung instanz = d as EingabeBerechnung;

                if (instanz != null)
                {
                    bool wert;
                    // Only a bool new value switches the display; any other value leaves both
                    // visibilities as they are.
                    if (e.NewValue is bool)
                    {
                        wert = (bool)e.NewValue;
                        if (wert)
                        {
                            // TextBox and TextBlock are kept mutually exclusive: exactly one is
                            // Visible and the other Collapsed after each change.
                            instanz.SichtbarkeitTextBlock = Visibility.Collapsed;
                            instanz.SichtbarkeitTextBox = Visibility.Visible;
                        }
                        else
                        {
                            instanz.SichtbarkeitTextBlock = Visibility.Visible;
                            instanz.SichtbarkeitTextBox = Visibility.Collapsed;
                            // Focus is moved after the TextBox is collapsed so keyboard focus does
                            // not stay on a hidden element; it is not moved when input is enabled
                            // again.
                            instanz.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only reported; visibility may then be half switched if the failure
                // happened between the two assignments.
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        /// <summary>
        /// Steuerungseigenschaft - der Style der TextBox
        /// </summary>
        /// <value>
        /// Der Style der TextBox
        /// </value>
        public Style StyleTextBox
        {
            get
            {
                return (Style)GetValue(_styleTextBoxEigenschaft);
            }
            set
            {
                SetValue(_styleTextBoxEigenschaft, value);
            }
        }

        /// <summary>
        /// Steuerungseigenschaft - der Style des TextBlock
        /// </summary>
        /// <value>
        /// Der Style des TextBlock
        /// </value>
        public Style StyleTextBlock
        {
            get
            {
                return (Style)GetValue(_styleTextBlockEigenschaft);
            }
            set
            {
                SetValue(_styleTextBlockEigenschaft, value);
            }
        }

        /// <summary>
        /// Steuerungseigenschaft - der Wert der TextBox
        /// </summary>
        /// <value>
        /// Der Wert der TextBox
        /// </value>
        public string Wert
        {
            get
            {
                return (string)GetValue(_wertEigenschaft);
            }
            set
            {
                SetValue(_wertEigenschaft, value);
            }
        }

        /// <summary>
        /// Steuerungseigenschaft - ist der Wert der TextBox
        /// </summary>
        /// <value>
        /// <para>
        /// Gibt an, ob Dateneingaben in die TextBox möglich und gewünscht sind. 
        /// </para>
        /// <para>
        /// Sind keine eingabe möglich/gewünscht, wird die TextBox ausgeblendet und die TextBlock wird eingebendet. 
        /// </para>
        /// <para>
        /// Wird die Aktion umgekehrt, wird der Focus auf den TextBlock verlegt 
        /// (wenn die Abfrage auf true der Bindung steht wird die TextBox angezeigt aber nicht aktiviert)
        /// </para>
        /// </value>
        public bool IstDateneingabeErlaubt
        {
            get
            {
                return (bool)GetValue(_istDateneingabeErlaubtEigenschaft);
            }
            set
            {
                // Setting this triggers beiSichtbarkeitAendern, which also rewrites
                // SichtbarkeitTextBox and SichtbarkeitTextBlock, so set those directly only when
                // this flag does not change afterwards.
                SetValue(_istDateneingabeErlaubtEigenschaft, value);
            }
        }

        /// <summary>
        /// Steuerungseigenschaft - Sichtbarkeit der TextBox
        /// </summary>
        /// <value>
        /// Sichtbarkeit der TextBox
        /// </value>
        public Visibility SichtbarkeitTextBox
        {
            get
            {
                return (Visibility)GetValue(_sichtbarkeitTextBoxEigenschaft);
            }
            set
            {
                // Overwritten whenever IstDateneingabeErlaubt changes; the default Visible matches
                // the default true of that flag.
                SetValue(_sichtbarkeitTextBoxEigenschaft, value);
            }
        }

        /// <summary>
        /// Steuerungseigenschaft - Sichtbarkeit des TextBlocks
        /// </summary>
        /// <value>
        /// Sichtbarkeit des TextBlocks
        /// </value>
        public Visibility SichtbarkeitTextBlock
        {
            get
            {
                return (Visibility)GetValue(_sichtbarkeitTextBlockEigenschaft);
            }
            set
            {
                // Overwritten whenever IstDateneingabeErlaubt changes; the default Collapsed
                // matches the default true of that flag.
                SetValue(_sichtbarkeitTextBlockEigenschaft, value);
            }
        }



    }
}
