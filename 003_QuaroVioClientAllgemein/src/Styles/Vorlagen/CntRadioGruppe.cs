/*
 * Builds a grid of radio buttons from the AuswahlOption list in quelle and binds each button's
 * checked state two-way to gruppenWert, one option per button. Setting quelle runs ladeRadioGroup
 * once, which sizes the grid's columns and rows and calls setzeRadioButtons for each option in
 * list order, so _listeRadioButtons and the source list share indexes. When gruppenWert is set,
 * WPF runs the coerce callback callbackGruppenWert first and, if the value changed,
 * beimGruppenWertAendern afterwards; the first may rebind every button with an Explicit trigger,
 * and the second rebinds them with PropertyChanged again. Options flagged istOptionVersteckt get
 * an extra row and stay collapsed until istToggleButtonelementeVerstecktMarkiert is true, and
 * clicking the selected option again can clear the value when auswahlAufheben is on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Konvertierungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Styles.Vorlagen
{
    /// <summary>
    /// Interaktionslogik für CntRadioGruppe.xaml
    /// </summary>
    public partial class CntRadioGruppe : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised only through HinweisEigenschaftGeaendert, and the gruppenWert wrapper is the one
        /// place in this class that calls it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The quelle list as it was when the grid was built; the layout helpers and the
        /// index-based binding overload read this field, not quelle.
        /// </summary>
        private IList _radioGroup;
        /// <summary>
        /// Number of options in _radioGroup; it stays 0 until the grid is built, so the rebinding
        /// loops in the gruppenWert callbacks do nothing before then.
        /// </summary>
        private int _anzahlKnoepfe;
        /// <summary>
        /// Starts at 1 so that, when anzahlProZeile is worked out automatically, all options share
        /// one row; ladeRadioGroup adds one more row when hidden options exist.
        /// </summary>
        private int _anzahlZeilen = 1;
        /// <summary>
        /// Set by callbackGruppenWert when the incoming value equals the current one and
        /// auswahlAufheben is on; ClickHandler reads it to clear the selection.
        /// </summary>
        private bool _hebeAuswahlAuf;
        /// <summary>
        /// Guards ladeRadioGroup so the grid is built once; later quelle changes don't rebuild it.
        /// </summary>
        private bool _istGeladen;

        /// <summary>
        /// Filled in the order setzeRadioButtons is called, which follows the source list index in
        /// both placement branches, so entry n here belongs to _radioGroup[n].
        /// </summary>
        private List<RadioButton> _listeRadioButtons = new List<RadioButton>();

        #region Konstanten

        /// <summary>
        /// Binding path of every button's IsChecked binding and the name sent with PropertyChanged
        /// from the gruppenWert wrapper; it must match the registered property name.
        /// </summary>
        private const string BINDINGZEICHENKETTE = "gruppenWert";
        private const string NAMERADIOKNOPF      = "rb";
        /// <summary>
        /// Values of bezeichnung that pick the label text in setzeRadioButtons; any other value,
        /// including the default empty string, shows bezeichnungLang.
        /// </summary>
        private const string BEZEICHNUNGKURZ     = "bezKurz";
        private const string BEZEICHNUNGLANG     = "bezLang";
        private const string BEZEICHNUNGSCHLUESSEL = "schluessel";

        #endregion

        public CntRadioGruppe()
        {
            InitializeComponent();
        }

        #region DependencyProperties

        #region Standard Properties
        /// <summary>
        /// Copied onto each button's HorizontalAlignment when the button is created; changing it
        /// later doesn't move existing buttons.
        /// </summary>
        private static readonly DependencyProperty _horizontaleAusrichtung = DependencyProperty.Register(
            "horizontaleAusrichtung", typeof(HorizontalAlignment), typeof(CntRadioGruppe),
            new FrameworkPropertyMetadata(HorizontalAlignment.Left, FrameworkPropertyMetadataOptions.None));

        public HorizontalAlignment horizontaleAusrichtung
        {
            get => (HorizontalAlignment) GetValue(_horizontaleAusrichtung);
            set => SetValue(_horizontaleAusrichtung, value);
        }


        /// <summary>
        /// When true, columns keep the default star width and share space equally; when false,
        /// columns are Auto-sized and buttons get a right margin of 15.
        /// </summary>
        private static readonly DependencyProperty _gleichmaessigeVerteilung = DependencyProperty.Register(
            "gleichmaessigeVerteilung", typeof(bool), typeof(CntRadioGruppe),
            new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None));

        public bool gleichmaessigeVerteilung
        {
            get => (bool) GetValue(_gleichmaessigeVerteilung);
            set => SetValue(_gleichmaessigeVerteilung, value);
        }

        /// <summary>
        /// Buttons per row; 0 or less makes ladeRadioGroup compute it as the larger of the hidden
        /// and visible option counts and write it back here.
        /// </summary>
        private static readonly DependencyProperty _anzahlProZeile = DependencyProperty.Register(
            "anzahlProZeile", typeof(int), typeof(CntRadioGruppe),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.None));

        public int anzahlProZeile
        {
            get => (int) GetValue(_anzahlProZeile);
            set => SetValue(_anzahlProZeile, value);
        }

        /// <summary>
        /// If still null when the grid is built, the StlBasisRadioButton resource is loaded and
        /// stored here.
        /// </summary>
        private static readonly DependencyProperty _styleRadioKnoepfe = DependencyProperty.Register(
            "styleRadioKnoepfe", typeof(Style), typeof(CntRadioGruppe));

        public Style styleRadioKnoepfe
        {
            get => (Style) GetValue(_styleRadioKnoepfe);
            set => SetValue(_styleRadioKnoepfe, value);
        }

        /// <summary>
        /// Picks which AuswahlOption text becomes each button's Content, matched against the
        /// BEZEICHNUNG constants.
        /// </summary>
        private static readonly DependencyProperty _bezeichnung = DependencyProperty.Register(
            "bezeichnung", typeof(string), typeof(CntRadioGruppe),
            new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.None));

        public string bezeichnung
        {
            get => (string) GetValue(_bezeichnung);
            set => SetValue(_bezeichnung, value);
        }
        #endregion

        /// <summary>
        /// Registered with both a changed callback and a coerce callback; WPF coerces first, so
        /// callbackGruppenWert sees the old value in gruppenWert and the new one in its argument.
        /// </summary>
        private static DependencyProperty _gruppenWert = DependencyProperty.Register(
            "gruppenWert", typeof(object), typeof(CntRadioGruppe),
            new FrameworkPropertyMetadata(null, beimGruppenWertAendern, callbackGruppenWert));

        public object gruppenWert
        {
            get => GetValue(_gruppenWert);
            // Bindings and XAML set the property through SetValue without passing this setter, so
            // the hidden-option check is repeated in the callbacks; this setter adds the
            // PropertyChanged notification for code that assigns directly.
            set
            {
                SetValue(_gruppenWert, value);
                HinweisEigenschaftGeaendert(BINDINGZEICHENKETTE);

                if (value is AuswahlOption option && option.istOptionVersteckt)
                    istToggleButtonelementeVerstecktMarkiert = true;
            }
        }

        /// <summary>
        /// Setting a non-null list triggers ladeRadioGroup; items are cast to AuswahlOption, so any
        /// other item type makes building fail and be reported through Fehlermeldungen.
        /// </summary>
        private static readonly DependencyProperty _quelle = DependencyProperty.Register(
            "quelle", typeof(IList), typeof(CntRadioGruppe),
            new FrameworkPropertyMetadata(null, beimQuelleAendern, coerceQuelle));

        public IList quelle
        {
            get => (IList) GetValue(_quelle);
            set => SetValue(_quelle, value);
        }

        /// <summary>
        /// When true, clicking the option that is already selected sets gruppenWert to null,
        /// through the flag set in callbackGruppenWert and read in ClickHandler.
        /// </summary>
        private static readonly DependencyProperty _auswahlAufheben = DependencyProperty.Register(
            "auswahlAufheben", typeof(bool), typeof(CntRadioGruppe), new FrameworkPropertyMetadata(false));

        public bool auswahlAufheben
        {
            get => (bool) GetValue(_auswahlAufheben);
            set => SetValue(_auswahlAufheben, value);
        }

        /// <summary>
        /// Index of the only column whose buttons stay enabled; the default -1 leaves all buttons
        /// enabled when they are created.
        /// </summary>
        private static readonly DependencyProperty _spalteAuswaehlbar = DependencyProperty.Register(
            "spalteAuswaehlbar", typeof(int), typeof(CntRadioGruppe),
            new FrameworkPropertyMetadata(-1, beimSpalteAuswaehlbarAendern));

        public int spalteAuswaehlbar
        {
            get => (int) GetValue(_spalteAuswaehlbar);
            set => SetValue(_spalteAuswaehlbar, value);
        }

        /// <summary>
        /// When false, every button gets an empty Content.
        /// </summary>
        private static readonly DependencyProperty _anzeigeBeschriftung = DependencyProperty.Register(
            "anzeigeBeschriftung", typeof(bool), typeof(CntRadioGruppe),
            new FrameworkPropertyMetadata(true));

        public bool anzeigeBeschriftung
        {
            get => (bool) GetValue(_anzeigeBeschriftung);
            set => SetValue(_anzeigeBeschriftung, value);
        }

        /// <summary>
        /// Drives the visibility of hidden-option buttons through legeBindingFestSichtbarkeit; it
        /// is set true whenever gruppenWert takes a hidden option, and no code in this class sets
        /// it back to false.
        /// </summary>
        private static readonly DependencyProperty _istToggleButtonelementeVerstecktMarkiert = DependencyProperty.Register(
            "istToggleButtonelementeVerstecktMarkiert", typeof(bool), typeof(CntRadioGruppe),
            new FrameworkPropertyMetadata(false));

        public bool istToggleButtonelementeVerstecktMarkiert
        {
            get => (bool) GetValue(_istToggleButtonelementeVerstecktMarkiert); 
            set => SetValue(_istToggleButtonelementeVerstecktMarkiert, value);
        }
        
        /// <summary>
        /// Set to Visible by ladeRadioGroup when the source contains at least one hidden option;
        /// nothing in this class sets it back.
        /// </summary>
        private static readonly DependencyProperty _sichtbarkeitToggleButtonElementeVersteckt =
            DependencyProperty.Register(
                "sichtbarkeitToggleButtonElementeVersteckt",
                typeof(Visibility), typeof(CntRadioGruppe),
                new FrameworkPropertyMetadata(Visibility.Collapsed));

        public Visibility sichtbarkeitToggleButtonElementeVersteckt
        {
            get => (Visibility) GetValue(_sichtbarkeitToggleButtonElementeVersteckt);
            set => SetValue(_sichtbarkeitToggleButtonElementeVersteckt, value);
        }

        #endregion

        /// <summary>
        /// PropertyChanged is null when nobody subscribes, so the event is raised only if there is
        /// a handler.
        /// </summary>
        protected void HinweisEigenschaftGeaendert(string eigenschaft)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(eigenschaft));
        }


        /// <summary>
        /// Keeps grdGruppe as wide as the control by copying its Width.
        /// </summary>
        private void beimGroesseAendern(object sender, System.EventArgs e)
        {
            grdGruppe.Width = Width;
        }

        /// <summary>
        /// Attached to every button's Click; when clearing is enabled and the latest coercion found
        /// the value equal to the current one, it resets gruppenWert to null.
        /// </summary>
        protected void ClickHandler(object sender, RoutedEventArgs e)
        {
            if (auswahlAufheben == true && _hebeAuswahlAuf)
                gruppenWert = null;
        }

        /// <summary>
        /// Builds the grid once: picks a default style, sizes columns and rows, then creates one
        /// button per option; any exception is reported through Fehlermeldungen and leaves
        /// _istGeladen false.
        /// </summary>
        private void ladeRadioGroup()
        {
            try
            {
                if (_istGeladen)
                    return;

                if (styleRadioKnoepfe == null)
                    styleRadioKnoepfe = ladeRessource<Style>("StlBasisRadioButton");

                _radioGroup = quelle;
                setzeSichtbarkeitToggleButtonElementeVersteckt();
                if (_radioGroup != null)
                {
                    _anzahlKnoepfe = _radioGroup.Count;

                    // Example: 5 options with anzahlProZeile 2 give ceiling(5 / 2) = 3 rows; with
                    // anzahlProZeile 0 the count per row is computed and _anzahlZeilen keeps its
                    // value of 1.
                    if (anzahlProZeile <= 0)
                        anzahlProZeile = ermittleAnzahlRadioButtonsProZeile();
                    else
                        _anzahlZeilen = (int) Math.Ceiling(_anzahlKnoepfe / (decimal) anzahlProZeile);

                    // Hidden options get one extra row after the rows counted above, e.g. 3
                    // visible and 2 hidden with no per-row value give 3 columns and 2 rows.
                    if (gibtEsVersteckteWerte())
                        ++_anzahlZeilen;
                }

                // A new ColumnDefinition has a star width, so without the Auto override all
                // columns are equal.
                for (int i1 = 0; i1 < anzahlProZeile; i1++)
                {
                    ColumnDefinition wert = new ColumnDefinition();
                    if (gleichmaessigeVerteilung == false)
                        wert.Width = GridLength.Auto;

                    grdGruppe.ColumnDefinitions.Add(wert);
                }

                for (int i1 = 0; i1 < _anzahlZeilen; i1++)
                {
                    grdGruppe.RowDefinitions.Add(new RowDefinition());
                }

                // With hidden options, each option's slot is its list index, shifted by one from
                // the first index at or beyond the visible count, then split into row (slot / per
                // row) and column (slot % per row). The shift goes by position in the list, not by
                // each option's flag. Example: 3 visible, 2 hidden, 3 per row: indexes 0 to 2 land
                // in row 0, index 3 goes to slot 4 (row 1, column 1) and index 4 to slot 5 (row 1,
                // column 2).
                if (gibtEsVersteckteWerte())
                {
                    for (int i1 = 0; i1 < _anzahlKnoepfe; i1++)
                    {
                        int i2 = i1;
                        if (i1 >= ermittleAnzahlSichtbareWerte())
                        {
                            i2++;
                        }
                        int i3 = i2 / anzahlProZeile;
                        int i4 = i2 % anzahlProZeile;

                        setzeRadioButtons((AuswahlOption) _radioGroup[i1], i3, i4);
                    }
                }
                else
                {
                    // Without hidden options, buttons fill the grid row by row; the break ends the
                    // last, partly filled row once every option has a button.
                    for (int i1 = 0; i1 < _anzahlZeilen; i1++)
                    {
                        for (int i2 = 0; i2 < anzahlProZeile; i2++)
                        {
                            int i3 = i1 * anzahlProZeile + i2;
                            if (i3 >= _radioGroup.Count) break;

                            setzeRadioButtons((AuswahlOption)_radioGroup[i3], i1, i2);
                        }
                    }
                }

                _istGeladen = true;
            }
            catch (Exception exception)
            {
                Fehlermeldungen.meldungNormal(exception);
            }
        }

        /// <summary>
        /// Takes the larger of the hidden and visible counts so either group fits in one row, e.g.
        /// 4 visible and 2 hidden give 4 columns.
        /// </summary>
        private int ermittleAnzahlRadioButtonsProZeile()
        {
            return Math.Max(ermittelAnzahlVersteckteWerte(), ermittleAnzahlSichtbareWerte());
        }

        private void setzeSichtbarkeitToggleButtonElementeVersteckt()
        {
            if (gibtEsVersteckteWerte())
                sichtbarkeitToggleButtonElementeVersteckt = Visibility.Visible;
        }

        /// <summary>
        /// Each call casts and scans the whole source list; returns false when no list has been
        /// loaded.
        /// </summary>
        private bool gibtEsVersteckteWerte()
        {
            if (_radioGroup == null)
                return false;

            return _radioGroup.Cast<AuswahlOption>().ToList().Any(x => x.istOptionVersteckt);
        }

        /// <summary>
        /// Counts options flagged hidden, or 0 when there are none.
        /// </summary>
        private int ermittelAnzahlVersteckteWerte()
        {
            if (gibtEsVersteckteWerte())
                return _radioGroup.Cast<AuswahlOption>().ToList().Where(x => x.istOptionVersteckt)
                    .ToList().Count;

            return 0;
        }

        /// <summary>
        /// Counts options not flagged hidden; without hidden options this equals _anzahlKnoepfe.
        /// </summary>
        private int ermittleAnzahlSichtbareWerte()
        {
            if (gibtEsVersteckteWerte())
                return _radioGroup.Cast<AuswahlOption>().ToList().Where(x => x.istOptionVersteckt == false)
                    .ToList().Count;

            return _anzahlKnoepfe;
        }

        /// <summary>
        /// Creates one RadioKnopf for the option, labels it, binds IsChecked two-way to gruppenWert
        /// with the option as converter parameter and places it at the given row and column of
        /// grdGruppe; it is added to _listeRadioButtons first, so the list index still matches the
        /// source index if a later step throws.
        /// </summary>
        private void setzeRadioButtons(AuswahlOption auswahlOption, int zeile, int spalte)
        {
            try
            {
                string wertAnzeige = string.Empty;
                RadioKnopf rbUebungsart = new RadioKnopf();
                _listeRadioButtons.Add(rbUebungsart);

                if (anzeigeBeschriftung == true)
                {
                    switch (bezeichnung.ToString())
                    {
                        case BEZEICHNUNGKURZ:
                            wertAnzeige = auswahlOption.bezeichnungKurz;
                            break;
                        case BEZEICHNUNGLANG:
                        default:
                            wertAnzeige = auswahlOption.bezeichnungLang;
                            break;
                        case BEZEICHNUNGSCHLUESSEL:
                            wertAnzeige = auswahlOption.schluessel.ToString();
                            break;
                    }
                }

                rbUebungsart.HorizontalAlignment = horizontaleAusrichtung;
                rbUebungsart.Style = styleRadioKnoepfe;
                rbUebungsart.Name = NAMERADIOKNOPF + auswahlOption.schluessel.ToString();
                rbUebungsart.Content = wertAnzeige;
                // With this control as DataContext, the binding path gruppenWert resolves against
                // the control itself rather than an inherited context.
                rbUebungsart.DataContext = this;
                rbUebungsart.SetBinding(RadioButton.IsCheckedProperty, legeBindingFest(auswahlOption, UpdateSourceTrigger.PropertyChanged));
                rbUebungsart.bindingWert = auswahlOption;
                rbUebungsart.Click += ClickHandler;

                // Buttons outside the one selectable column start disabled; a negative
                // spalteAuswaehlbar leaves all enabled.
                if (spalteAuswaehlbar >= 0 && spalteAuswaehlbar != spalte)
                    rbUebungsart.IsEnabled = false;

                if (gleichmaessigeVerteilung == false)
                    rbUebungsart.Margin = new Thickness(0, 0, 15, 0);

                // When hidden options exist, this margin replaces the right margin of 15 set just
                // above.
                if (gibtEsVersteckteWerte())
                    rbUebungsart.Margin = new Thickness(0, 5, 0, 5);

                Grid.SetColumn(rbUebungsart, spalte);
                Grid.SetRow(rbUebungsart, zeile);

                // Hidden options follow istToggleButtonelementeVerstecktMarkiert: collapsed while
                // it is false, visible once it is true.
                if (auswahlOption.istOptionVersteckt)
                    rbUebungsart.SetBinding(UIElement.VisibilityProperty, legeBindingFestSichtbarkeit());

                grdGruppe.Margin = new Thickness(0);
                grdGruppe.Children.Add(rbUebungsart);
                grdGruppe.UpdateLayout();
            }
            catch (Exception exception)
            {
                Fehlermeldungen.meldungNormal(exception);
            }
        }

        /// <summary>
        /// Builds the IsChecked binding for one option; ObjectBoolUmrechner gets the option as
        /// parameter, so each button converts gruppenWert relative to its own option.
        /// </summary>
        private Binding legeBindingFest(AuswahlOption auswahlOption, UpdateSourceTrigger updateSourceTrigger)
        {
            return new Binding(BINDINGZEICHENKETTE)
            {
                Converter = new ObjectBoolUmrechner(),
                ConverterParameter = auswahlOption,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = updateSourceTrigger
            };
        }

        /// <summary>
        /// Looks the option up by source index, which works because _listeRadioButtons and
        /// _radioGroup share indexes.
        /// </summary>
        private Binding legeBindingFest(int knopfNummer, UpdateSourceTrigger updateSourceTrigger)
        {
            return legeBindingFest((AuswahlOption) _radioGroup[knopfNummer], updateSourceTrigger);
        }

        /// <summary>
        /// Reads istToggleButtonelementeVerstecktMarkiert from the button's DataContext, which is
        /// this control.
        /// </summary>
        private Binding legeBindingFestSichtbarkeit()
        {
            return new Binding("istToggleButtonelementeVerstecktMarkiert")
            {
                Converter = new BooleanToVisibilityConverter(),
                Mode = BindingMode.OneWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            };
        }


        /// <summary>
        /// Builds the grid only for a non-null new list; setting quelle to null leaves existing
        /// buttons in place.
        /// </summary>
        private static void beimQuelleAendern(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var radioGruppe = d as CntRadioGruppe;
            try
            {
                if (radioGruppe != null && e.NewValue != null)
                    radioGruppe.ladeRadioGroup();
            }
            catch (Exception exception)
            {
                Fehlermeldungen.meldungNormal(exception);
            }
        }

        /// <summary>
        /// Returns the value unchanged.
        /// </summary>
        private static object coerceQuelle(DependencyObject d, object wert)
        {
            return wert;
        }

        /// <summary>
        /// Runs after coercion when the value changed: restores PropertyChanged-triggered bindings
        /// on every button, replacing any Explicit ones set by callbackGruppenWert, then marks
        /// hidden options to show if the new value is one.
        /// </summary>
        private static void beimGruppenWertAendern(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var radioGruppe = d as CntRadioGruppe;
            try
            {
                if (radioGruppe != null )
                {
                    for (int anzRadioKnoepfe = 0;
                        anzRadioKnoepfe < radioGruppe._anzahlKnoepfe;
                        anzRadioKnoepfe++)
                    {
                        radioGruppe._listeRadioButtons[anzRadioKnoepfe]
                            .SetBinding(RadioButton.IsCheckedProperty,
                                radioGruppe.legeBindingFest(anzRadioKnoepfe,
                                    UpdateSourceTrigger.PropertyChanged));
                    }

                    if (radioGruppe.gruppenWert is AuswahlOption option && option.istOptionVersteckt)
                        radioGruppe.istToggleButtonelementeVerstecktMarkiert = true;
                }
            }
            catch (Exception exception)
            {
                BenachrichtigungFehler.meldung(exception);
                Fehlermeldungen.meldungNormal(exception);
            }
        }

        /// <summary>
        /// Coerce step for gruppenWert, run before the value is stored, so gruppenWert still holds
        /// the old value. A different non-null value rebinds all buttons with an Explicit trigger
        /// until beimGruppenWertAendern restores them; an equal value with auswahlAufheben on sets
        /// _hebeAuswahlAuf for the next ClickHandler call. The value itself is returned unchanged.
        /// </summary>
        private static object callbackGruppenWert(DependencyObject d, object wert)
        {
            var radioGruppe = d as CntRadioGruppe;
            // Cleared on every coercion so only the most recent assignment decides whether a click
            // clears the value.
            radioGruppe._hebeAuswahlAuf = false;

            if (radioGruppe != null && radioGruppe.gruppenWert != null && wert != null && radioGruppe.gruppenWert.Equals(wert) == false)
            {
                for (int anzRadioKnoepfe = 0; anzRadioKnoepfe < radioGruppe._anzahlKnoepfe; ++anzRadioKnoepfe)
                {
                    radioGruppe._listeRadioButtons[anzRadioKnoepfe]
                        .SetBinding(RadioButton.IsCheckedProperty,
                            radioGruppe.legeBindingFest(anzRadioKnoepfe, UpdateSourceTrigger.Explicit));
                }
            }

            object obj;
            obj = wert;
            try
            {
                if (radioGruppe != null && radioGruppe.auswahlAufheben && radioGruppe.gruppenWert != null && wert != null &&
                    radioGruppe.gruppenWert.Equals(wert) == true)
                {
                    radioGruppe._hebeAuswahlAuf = true;
                }
            }
            catch (Exception exception)
            {
                Fehlermeldungen.meldungNormal(exception);
            }

            if (wert is AuswahlOption option && option.istOptionVersteckt)
                radioGruppe.istToggleButtonelementeVerstecktMarkiert = true;

            return obj;
        }

        /// <summary>
        /// A non-negative value disables every button, then re-enables those in that column; a
        /// negative value leaves the current enabled states unchanged.
        /// </summary>
        private static void beimSpalteAuswaehlbarAendern(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var radioGruppe = d as CntRadioGruppe;
            try
            {
                if (radioGruppe != null && radioGruppe.spalteAuswaehlbar >= 0)
                {
                    foreach (RadioButton raUebungsArt in radioGruppe.grdGruppe.Children.Cast<RadioButton>())
                    {
                        raUebungsArt.IsEnabled = false;
                    }

                    foreach (RadioButton raUebungsArt in radioGruppe.grdGruppe.Children.Cast<RadioButton>()
                                 .Where(x => Grid.GetColumn(x) == radioGruppe.spalteAuswaehlbar))
                    {
                        raUebungsArt.IsEnabled = true;
                    }
                }
            }
            catch (Exception exception)
            {
                BenachrichtigungFehler.meldung(exception);
                Fehlermeldungen.meldungNormal(exception);
            }
        }
    }
}
