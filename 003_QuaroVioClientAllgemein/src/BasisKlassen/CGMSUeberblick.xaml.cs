/*
 * Shows statistics and charts for a list of continuous glucose measurements and lets the user
 * narrow them to the whole range or to single weeks. A list assigned from outside is kept as the
 * full list. The filter option, the two current dates and the week commands produce filtered
 * copies of it, which bereiteWerteAuf turns into a CGMMesswerte object whose figures are copied
 * into read-only dependency properties for binding. Assigning CGMMesswerte runs its callback at
 * once, which picks the unit definition for the examination date, converts the mean from mg/dl
 * when mmol/l is configured and computes GMI. When the list is null or holds no positive value,
 * EingabeAktiv turns on and GMI is taken from the manually entered CGMS mean. Two flags,
 * _internGesetzt and _initialisierung, keep filtered results from replacing the full list and
 * silence the date callbacks while the range is first set up.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Grafiken;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.CGM;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken;
using QuaroVio.Daten.Datenstrukturen.Zugeordnet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    using Umrechner = QuaroVio.Allgemein.Funktionen.Umrechner;

    /// <summary>
    /// Every shown figure is a dependency property, so bound controls update without extra
    /// notification code. Most of them are registered read-only, and bereiteWerteAuf,
    /// setzeBlankoWerte and setzeGMI write them through their keys.
    /// </summary>
    public class CGMSUeberblick : UserControl
    {
        #region Dependency Properties
        /// <summary>
        /// Binds two-way by default and updates the source on each change, so a binding written
        /// without a Mode still feeds a new list into beiCGMEinzelmessungenGeaendert. The default
        /// null is also the case that switches the control to manual entry.
        /// </summary>
        public static DependencyProperty CGMEinzelmessungenProperty = DependencyProperty.Register(
            "CGMEinzelmessungen", typeof(CGMEinzelmessungListe),
            typeof(CGMSUeberblick), new FrameworkPropertyMetadata(null,
                new PropertyChangedCallback(beiCGMEinzelmessungenGeaendert))
            {
                BindsTwoWayByDefault = true,
                AffectsRender = true,
                DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                
            });
        public CGMEinzelmessungListe CGMEinzelmessungen
        {
            get { return (CGMEinzelmessungListe)GetValue(CGMEinzelmessungenProperty); }
            set { SetValue(CGMEinzelmessungenProperty, value); }
        }
        /// <summary>
        /// Full list from the last outside assignment. filtereListeDatum filters this list and not
        /// _lstAngezeigt, so a narrowed range can be widened again. It stays null until the first
        /// non-null list arrives, and filtereListeDatum needs it set.
        /// </summary>
        private CGMEinzelmessungListe _lstCGMEinzelmessung;
        /// <summary>
        /// Holds the list the statistics and charts are currently built from.
        /// </summary>
        private CGMEinzelmessungListe _lstAngezeigt;
        /// <summary>
        /// True only while setzeIntern runs bereiteWerteAuf; beiCGMEinzelmessungenGeaendert reads
        /// it to tell a filtered result from an outside assignment.
        /// </summary>
        private bool _internGesetzt;
        /// <summary>
        /// True while beiCGMEinzelmessungenGeaendert sets the four range dates; minDatumGeadert and
        /// maxDatumGeandert return at once while it is set.
        /// </summary>
        private bool _initialisierung;

        /// <summary>
        /// Start of the shown range. A change filters the full list from this date up to
        /// DatumEndeAktuell and rebuilds the figures. The default MinValue runs no callback,
        /// because the callback only runs on changes.
        /// </summary>
        public static DependencyProperty DatumStartAktuellProperty = DependencyProperty.Register(
            "DatumStartAktuell", typeof(System.DateTime),
            typeof(CGMSUeberblick), new FrameworkPropertyMetadata(System.DateTime.MinValue,
                new PropertyChangedCallback(minDatumGeadert))
            {
            });

        public DateTime DatumStartAktuell
        {
            get { return (DateTime)GetValue(DatumStartAktuellProperty); }
            set { SetValue(DatumStartAktuellProperty, value); }
        }
        /// <summary>
        /// End of the shown range; a change filters the full list from DatumStartAktuell up to this
        /// date and rebuilds the figures.
        /// </summary>
        public static DependencyProperty DatumEndeAktuellProperty = DependencyProperty.Register(
            "DatumEndeAktuell", typeof(System.DateTime),
            typeof(CGMSUeberblick), new FrameworkPropertyMetadata(System.DateTime.MinValue,
                new PropertyChangedCallback(maxDatumGeandert))
            {
            });

        public DateTime DatumEndeAktuell
        {
            get { return (DateTime)GetValue(DatumEndeAktuellProperty); }
            set { SetValue(DatumEndeAktuellProperty, value); }
        }

        /// <summary>
        /// Manually entered CGMS data. Its untersuchungsdatum selects the unit definition, and its
        /// sensorMittelwert feeds GMI while EingabeAktiv is true.
        /// </summary>
        public static DependencyProperty EingabeCGMSManuellProperty = DependencyProperty.Register(
            "EingabeCGMSManuell", typeof(CGMS),
            typeof(CGMSUeberblick), new FrameworkPropertyMetadata(null,
                new PropertyChangedCallback(beiEingabeManuellGeandert))
            {
            });

        public CGMS EingabeCGMSManuell
        {
            get { return (CGMS)GetValue(EingabeCGMSManuellProperty); }
            set { SetValue(EingabeCGMSManuellProperty, value); }
        }

        /// <summary>
        /// Result object for the shown measurements. bereiteWerteAuf assigns a new one on every
        /// rebuild with positive values, and the callback then runs berechneWerte inside that
        /// assignment, before the figures are copied.
        /// </summary>
        public static DependencyProperty CGMMesswerteProperty = DependencyProperty.Register(
            "CGMMesswerte", typeof(CGMMesswerte),
            typeof(CGMSUeberblick), new FrameworkPropertyMetadata(null,
                new PropertyChangedCallback(beiCGMMesswerteGeaendert))
            {
            });

        public CGMMesswerte CGMMesswerte
        {
            get { return (CGMMesswerte)GetValue(CGMMesswerteProperty); }
            set { SetValue(CGMMesswerteProperty, value); }
        }
        /// <summary>
        /// Period text copied from CGMMesswerte.zeitraum; setzeBlankoWerte sets it to an empty
        /// string.
        /// </summary>
        public string Zeitraum
        {
            get { return (string)GetValue(ZeitraumProperty); }
            protected set { SetValue(ZeitraumPropertyKey, value); }
        }
        private static readonly DependencyPropertyKey ZeitraumPropertyKey =
            DependencyProperty.RegisterReadOnly("Zeitraum", typeof(string),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata(string.Empty));
        public static readonly DependencyProperty ZeitraumProperty =
            ZeitraumPropertyKey.DependencyProperty;
        public int AnzahlTageMessungen
        {
            get { return (int)GetValue(AnzahlTageMessungenProperty); }
            protected set { SetValue(AnzahlTageMessungenPropertyKey, value); }
        }
        private static readonly DependencyPropertyKey AnzahlTageMessungenPropertyKey =
            DependencyProperty.RegisterReadOnly("AnzahlTageMessungen", typeof(int),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata(0));
        public static readonly DependencyProperty AnzahlTageMessungenProperty =
            AnzahlTageMessungenPropertyKey.DependencyProperty;

        public int AnzahlScans
        {
            get { return (int)GetValue(AnzahlScansProperty); }
            protected set { SetValue(AnzahlScansPropertyKey, value); }
        }
        private static readonly DependencyPropertyKey AnzahlScansPropertyKey =
            DependencyProperty.RegisterReadOnly("AnzahlScans", typeof(int),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata(0));
        public static readonly DependencyProperty AnzahlScansProperty =
            AnzahlScansPropertyKey.DependencyProperty;
        public int AnzahlMessungen
        {
            get { return (int)GetValue(AnzahlMessungenProperty); }
            protected set { SetValue(AnzahlMessungenPropertyKey, value); }
        }
        private static readonly DependencyPropertyKey AnzahlMessungenPropertyKey =
            DependencyProperty.RegisterReadOnly("AnzahlMessungen", typeof(int),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata(0));
        public static readonly DependencyProperty AnzahlMessungenProperty =
            AnzahlMessungenPropertyKey.DependencyProperty;
        /// <summary>
        /// Mean glucose in the configured unit, rounded to the blood sugar parameter's decimal
        /// places; setzeGMI uses it while EingabeAktiv is false.
        /// </summary>
        public double MittelwertMessungen
        {
            get { return (double)GetValue(MittelwertMessungenProperty); }
            protected set { SetValue(MittelwertMessungenPropertyKey, value); }
        }
        private static readonly DependencyPropertyKey MittelwertMessungenPropertyKey =
            DependencyProperty.RegisterReadOnly("MittelwertMessungen", typeof(double),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata(0.0));
        public static readonly DependencyProperty MittelwertMessungenProperty =
            MittelwertMessungenPropertyKey.DependencyProperty;
        public double AnzahlScansProTag
        {
            get { return (double)GetValue(AnzahlScansProTagProperty); }
            protected set { SetValue(AnzahlScansProTagPropertyKey, value); }
        }
        private static readonly DependencyPropertyKey AnzahlScansProTagPropertyKey =
            DependencyProperty.RegisterReadOnly("AnzahlScansProTag", typeof(double),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata(0.0));
        public static readonly DependencyProperty AnzahlScansProTagProperty =
            AnzahlScansProTagPropertyKey.DependencyProperty;
        public double TimeInRange
        {
            get { return (double)GetValue(TimeInRangeProperty); }
            protected set { SetValue(TimeInRangePropertyKey, value); }
        }
        private static readonly DependencyPropertyKey TimeInRangePropertyKey =
            DependencyProperty.RegisterReadOnly("TimeInRange", typeof(double),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata(0.0));
        public static readonly DependencyProperty TimeInRangeProperty =
            TimeInRangePropertyKey.DependencyProperty;

        /// <summary>
        /// Column widths as grid length strings, star by default. This class never writes them;
        /// only bindings or outside code change them.
        /// </summary>
        public static DependencyProperty BreiteSpalte1EingeruecktEigenschaft =
            DependencyProperty.Register("BreiteSpalte1Eingerueckt", typeof(string),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata("*"));
        public string BreiteSpalte1Eingerueckt
        {
            get => (string)GetValue(BreiteSpalte1EingeruecktEigenschaft);
            set => SetValue(BreiteSpalte1EingeruecktEigenschaft, value);
        }
        public static DependencyProperty BreiteSpalte2EingeruecktEigenschaft =
            DependencyProperty.Register("BreiteSpalte2Eingerueckt", typeof(string),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata("*"));
        public string BreiteSpalte2Eingerueckt
        {
            get => (string)GetValue(BreiteSpalte2EingeruecktEigenschaft);
            set => SetValue(BreiteSpalte2EingeruecktEigenschaft, value);
        }
        public static DependencyProperty BreiteSpalte3EingeruecktEigenschaft =
            DependencyProperty.Register("BreiteSpalte3Eingerueckt", typeof(string),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata("*"));
        public string BreiteSpalte3Eingerueckt
        {
            get => (string)GetValue(BreiteSpalte3EingeruecktEigenschaft);
            set => SetValue(BreiteSpalte3EingeruecktEigenschaft, value);
        }
        public static DependencyProperty BreiteSpalte4EingeruecktEigenschaft =
            DependencyProperty.Register("BreiteSpalte4Eingerueckt", typeof(string),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata("*"));
        public string BreiteSpalte4Eingerueckt
        {
            get => (string)GetValue(BreiteSpalte4EingeruecktEigenschaft);
            set => SetValue(BreiteSpalte4EingeruecktEigenschaft, value);
        }
        /// <summary>
        /// A new list is loaded on each rebuild that has positive values, and it is set to null
        /// when none are shown.
        /// </summary>
        public CGMSGrafikListe CGMSGrafiken
        {
            get { return (CGMSGrafikListe)GetValue(CGMSGrafikenProperty); }
            protected set { SetValue(CGMSGrafikenPropertyKey, value); }
        }
        private static readonly DependencyPropertyKey CGMSGrafikenPropertyKey =
            DependencyProperty.RegisterReadOnly("CGMSGrafiken", typeof(CGMSGrafikListe),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata(null, null));
        public static readonly DependencyProperty CGMSGrafikenProperty =
            CGMSGrafikenPropertyKey.DependencyProperty;
        /// <summary>
        /// Earliest timestamp in the full list, time of day included. It is the lower bound for
        /// week navigation and hides the back arrow. A list without positive values leaves the
        /// previous value in place.
        /// </summary>
        public DateTime DatumStart
        {
            get { return (DateTime)GetValue(DatumStartProperty); }
            protected set { SetValue(DatumStartPropertyKey, value); }
        }
        private static readonly DependencyPropertyKey DatumStartPropertyKey =
            DependencyProperty.RegisterReadOnly("DatumStart", typeof(System.DateTime),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata(System.DateTime.MinValue));
        public static readonly DependencyProperty DatumStartProperty =
            DatumStartPropertyKey.DependencyProperty;
        /// <summary>
        /// Latest timestamp in the full list, time of day included. It is the upper bound for week
        /// navigation and hides the forward arrow.
        /// </summary>
        public DateTime DatumEnde
        {
            get { return (DateTime)GetValue(DatumEndeProperty); }
            protected set { SetValue(DatumEndePropertyKey, value); }
        }
        private static readonly DependencyPropertyKey DatumEndePropertyKey =
            DependencyProperty.RegisterReadOnly("DatumEnde", typeof(System.DateTime),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata(System.DateTime.MinValue));
        public static readonly DependencyProperty DatumEndeProperty =
            DatumEndePropertyKey.DependencyProperty;
        public CGMSFilterZeitListe ListeCGMSFilterZeit
        {
            get { return (CGMSFilterZeitListe)GetValue(ListeCGMSFilterZeitProperty); }
            protected set { SetValue(ListeCGMSFilterZeitPropertyKey, value); }
        }
        /// <summary>
        /// The default list is built once when the type is initialized, and as a dependency
        /// property default that one list is shared by all instances.
        /// </summary>
        private static readonly DependencyPropertyKey ListeCGMSFilterZeitPropertyKey =
          DependencyProperty.RegisterReadOnly("ListeCGMSFilterZeit", typeof(CGMSFilterZeitListe),
              typeof(CGMSUeberblick), new FrameworkPropertyMetadata(CGMSFilterZeit.ladeListe()));
        public static readonly DependencyProperty ListeCGMSFilterZeitProperty =
            ListeCGMSFilterZeitPropertyKey.DependencyProperty;

        /// <summary>
        /// The option with schluessel 1 shows the whole range. beiFilterZeitraumGeaendert treats
        /// any other key as a weekly view that starts at DatumStart.
        /// </summary>
        public static DependencyProperty FilterZeitProperty = DependencyProperty.Register(
            "FilterZeit", typeof(CGMSFilterZeit), typeof(CGMSUeberblick),
            new FrameworkPropertyMetadata(CGMSFilterZeit.holeOption(1),
                new PropertyChangedCallback(beiFilterZeitraumGeaendert))
            {
            });

        public CGMSFilterZeit FilterZeit
        {
            get { return (CGMSFilterZeit)GetValue(FilterZeitProperty); }
            set { SetValue(FilterZeitProperty, value); }
        }
        /// <summary>
        /// Hidden by default; only sichtbarkeitPfeile or the whole-range filter change it.
        /// </summary>
        public Visibility SichtbarkeitPfeilVorwaerts
        {
            get { return (Visibility)GetValue(SichtbarkeitPfeilVorwaertsProperty); }
            protected set { SetValue(SichtbarkeitPfeilVorwaertsPropertyKey, value); }
        }
        private static readonly DependencyPropertyKey SichtbarkeitPfeilVorwaertsPropertyKey =
            DependencyProperty.RegisterReadOnly("SichtbarkeitPfeilVorwaerts",
                typeof(Visibility), typeof(CGMSUeberblick),
                new FrameworkPropertyMetadata(Visibility.Hidden));
        public static readonly DependencyProperty SichtbarkeitPfeilVorwaertsProperty =
            SichtbarkeitPfeilVorwaertsPropertyKey.DependencyProperty;

        public Visibility SichtbarkeitPfeilRueckwaerts
        {
            get
            {
                return (Visibility)GetValue(SichtbarkeitPfeilRueckwaertsProperty);
            }
            protected set { SetValue(SichtbarkeitPfeilRueckwaertsPropertyKey, value); }
        }
        private static readonly DependencyPropertyKey SichtbarkeitPfeilRueckwaertsPropertyKey =
            DependencyProperty.RegisterReadOnly("SichtbarkeitPfeilRueckwaerts",
                typeof(Visibility), typeof(CGMSUeberblick),
                new FrameworkPropertyMetadata(Visibility.Hidden));
        public static readonly DependencyProperty SichtbarkeitPfeilRueckwaertsProperty =
            SichtbarkeitPfeilRueckwaertsPropertyKey.DependencyProperty;
        /// <summary>
        /// Both command fields are created on first access to their properties and reused after
        /// that.
        /// </summary>
        private RelayCommand _navigationWocheVorwaertsKommando;
        private RelayCommand _navigationWocheRueckwaertsKommando;

        /// <summary>
        /// Set to true once a list with positive values has arrived; nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool ZeitraumAuswahlAktiviert
        {
            get { return (bool)GetValue(ZeitraumAuswahlAktiviertProperty); }
            protected set { SetValue(ZeitraumAuswahlAktiviertPropertyKey, value); }
        }
        private static readonly DependencyPropertyKey ZeitraumAuswahlAktiviertPropertyKey =
            DependencyProperty.RegisterReadOnly("ZeitraumAuswahlAktiviert", typeof(bool),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata(false));
        public static readonly DependencyProperty ZeitraumAuswahlAktiviertProperty =
            ZeitraumAuswahlAktiviertPropertyKey.DependencyProperty;

        public double AnteilMessungenNiedrig
        {
            get { return (double)GetValue(AnteilMessungenNiedrigProperty); }
            set { SetValue(AnteilMessungenNiedrigPropertyKey, value); }
        }
        private static readonly DependencyPropertyKey AnteilMessungenNiedrigPropertyKey =
            DependencyProperty.RegisterReadOnly("AnteilMessungenNiedrig",
                typeof(double), typeof(CGMSUeberblick),
                new FrameworkPropertyMetadata(0.0));
        public static readonly DependencyProperty AnteilMessungenNiedrigProperty =
            AnteilMessungenNiedrigPropertyKey.DependencyProperty;

        public double AnteilMessungenNiedrigZwischenbereich
        {
            get
            {
                return (double)GetValue(AnteilMessungenNiedrigZwischenbereichProperty);
            }
            set { SetValue(AnteilMessungenNiedrigZwischenbereichPropertyKey, value); }
        }
        private static readonly DependencyPropertyKey AnteilMessungenNiedrigZwischenbereichPropertyKey =
            DependencyProperty.RegisterReadOnly("AnteilMessungenNiedrigZwischenbereich",
                typeof(double), typeof(CGMSUeberblick),
                new FrameworkPropertyMetadata(0.0));
        public static readonly DependencyProperty AnteilMessungenNiedrigZwischenbereichProperty =
            AnteilMessungenNiedrigZwischenbereichPropertyKey.DependencyProperty;
        public double AnteilMessungenSehrNiedrig
        {
            get { return (double)GetValue(AnteilMessungenSehrNiedrigProperty); }
            set { SetValue(AnteilMessungenSehrNiedrigPropertyKey, value); }
        }
        private static readonly DependencyPropertyKey AnteilMessungenSehrNiedrigPropertyKey =
            DependencyProperty.RegisterReadOnly("AnteilMessungenSehrNiedrig",
                typeof(double), typeof(CGMSUeberblick),
                new FrameworkPropertyMetadata(0.0));
        public static readonly DependencyProperty AnteilMessungenSehrNiedrigProperty =
            AnteilMessungenSehrNiedrigPropertyKey.DependencyProperty;

        /// <summary>
        /// The key of this band, like those of the other high bands, is public, so code outside the
        /// class can also write the value through it.
        /// </summary>
        public static readonly DependencyPropertyKey AnteilMessungenHochPropertyKey =
            DependencyProperty.RegisterReadOnly("AnteilMessungenHoch", typeof(double),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata(0.0));

        public static readonly DependencyProperty AnteilMessungenHochProperty =
            AnteilMessungenHochPropertyKey.DependencyProperty;

        public double AnteilMessungenHoch
        {
            get { return (double)GetValue(AnteilMessungenHochProperty); }
            set { SetValue(AnteilMessungenHochPropertyKey, value); }
        }

        public static readonly DependencyPropertyKey AnteilMessungenHochZwischenbereichPropertyKey =
            DependencyProperty.RegisterReadOnly("AnteilMessungenHochZwischenbereich",
                typeof(double), typeof(CGMSUeberblick), new FrameworkPropertyMetadata(0.0));

        public static readonly DependencyProperty AnteilMessungenHochZwischenbereichProperty =
            AnteilMessungenHochZwischenbereichPropertyKey.DependencyProperty;

        public double AnteilMessungenHochZwischenbereich
        {
            get
            {
                return (double)GetValue(AnteilMessungenHochZwischenbereichProperty);
            }
            set { SetValue(AnteilMessungenHochZwischenbereichPropertyKey, value); }
        }
        public static readonly DependencyPropertyKey AnteilMessungenSehrHochPropertyKey =
           DependencyProperty.RegisterReadOnly("AnteilMessungenSehrHoch", typeof(double),
               typeof(CGMSUeberblick), new FrameworkPropertyMetadata(0.0));

        public static readonly DependencyProperty AnteilMessungenSehrHochProperty =
            AnteilMessungenSehrHochPropertyKey.DependencyProperty;

        public double AnteilMessungenSehrHoch
        {
            get { return (double)GetValue(AnteilMessungenSehrHochProperty); }
            set { SetValue(AnteilMessungenSehrHochPropertyKey, value); }
        }
        private static readonly DependencyPropertyKey VariationskoeffizientPropertyKey =
            DependencyProperty.RegisterReadOnly("Variationskoeffizient",
                typeof(double), typeof(CGMSUeberblick), new FrameworkPropertyMetadata(0.0));
        public static readonly DependencyProperty VariationskoeffizientProperty =
            VariationskoeffizientPropertyKey.DependencyProperty;
        public double Variationskoeffizient
        {
            get { return (double)GetValue(VariationskoeffizientProperty); }
            set { SetValue(VariationskoeffizientPropertyKey, value); }
        }
        public static readonly DependencyPropertyKey GMIPropertyKey =
            DependencyProperty.RegisterReadOnly("GMI", typeof(double),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata(0.0));
        public static readonly DependencyProperty GMIProperty =
            GMIPropertyKey.DependencyProperty;
        public double GMI
        {
            get { return (double)GetValue(GMIProperty); }
            set { SetValue(GMIPropertyKey, value); }
        }
        /// <summary>
        /// True when the assigned list is null or has no positive value, and false otherwise.
        /// setzeGMI then takes the manual mean instead of MittelwertMessungen.
        /// </summary>
        public static readonly DependencyPropertyKey EingabeAktivPropertyKey =
            DependencyProperty.RegisterReadOnly("EingabeAktiv", typeof(bool),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata(false));
        public static readonly DependencyProperty EingabeAktivProperty =
            EingabeAktivPropertyKey.DependencyProperty;

        public bool EingabeAktiv
        {
            get { return (bool)GetValue(EingabeAktivProperty); }
            set { SetValue(EingabeAktivPropertyKey, value); }
        }

        /// <summary>
        /// Unit definition chosen by date from the application-wide list; setzeMittlereGlukose,
        /// setzeGMI and the GMI calculation read it.
        /// </summary>
        public static readonly DependencyPropertyKey EinheitendefinitionPropertyKey =
            DependencyProperty.RegisterReadOnly("DefinitionEinheit", typeof(Einheitendefinition),
                typeof(CGMSUeberblick), new FrameworkPropertyMetadata(null, null));
        public static readonly DependencyProperty EinheitendefinitionProperty =
            EinheitendefinitionPropertyKey.DependencyProperty;
        public Einheitendefinition DefinitionEinheit
        {
            get { return (Einheitendefinition)GetValue(EinheitendefinitionProperty); }
            set { SetValue(EinheitendefinitionPropertyKey, value); }
        }
        #endregion

        public RelayCommand navigationWocheVorwaertsKommando
        {
            get
            {
                // Created on first access, so every caller and binding shares the same command
                // instance.
                if (_navigationWocheVorwaertsKommando == null)
                {
                    _navigationWocheVorwaertsKommando =
                        new RelayCommand(navigationWocheVorwaerts);
                }
                return _navigationWocheVorwaertsKommando;
            }
        }

        /// <summary>
        /// Zugriff auf das Kommando für die Navigation eine Woche rückwärts
        /// </summary>
        public RelayCommand navigationWocheRueckwaertsKommando
        {
            get
            {
                if (_navigationWocheRueckwaertsKommando == null)
                {
                    _navigationWocheRueckwaertsKommando =
                        new RelayCommand(navigationWocheRueckwaerts);
                }
                return _navigationWocheRueckwaertsKommando;
            }
        }
        /// <summary>
        /// Runs whenever CGMEinzelmessungen changes value. It separates outside assignments from
        /// filtered ones, sets up the range and filter for a new full list, and rebuilds all
        /// figures from the list it received.
        /// </summary>
        private static void beiCGMEinzelmessungenGeaendert(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            CGMSUeberblick Ueberblick = (CGMSUeberblick)d;
            CGMEinzelmessungListe Liste = (CGMEinzelmessungListe)e.NewValue;
            // Reset first, so that only the null case and the case without positive values turn
            // manual entry back on.
            Ueberblick.EingabeAktiv = false;
            // With no list there is nothing to compute; the figures from the previous list stay in
            // place.
            if (Liste == null)
            {
                Ueberblick.EingabeAktiv = true;
                return;
            }

            // setzeIntern shows a filtered subset without assigning it to this property, so the
            // bound source keeps the full list. An assignment from outside is kept as the full
            // list in _lstCGMEinzelmessung, resets the filter and recomputes the date range. A
            // filtered subset must never replace the full list, or later filters could not widen
            // the range again.
            if (Ueberblick._internGesetzt == false)
            {
                Ueberblick._lstCGMEinzelmessung = (CGMEinzelmessungListe)e.NewValue;
                // Goes back to the whole-range option. If this changes the value,
                // beiFilterZeitraumGeaendert runs right here while DatumStart and DatumEnde still
                // hold the previous list's range, because the new range is only set below.
                Ueberblick.FilterZeit = CGMSFilterZeit.holeOption(1);
                // Only entries with wert above zero count as measurements. A list made only of
                // zero or negative values leaves the previous dates in place and turns manual
                // entry on.
                if (Ueberblick._lstCGMEinzelmessung.Where(x => x.wert > 0).ToList().Count > 0)
                {
                    // _initialisierung makes the date callbacks return early. Without it, setting
                    // the current start would filter the list against an end date that is not yet
                    // set, and each filter would rebuild the figures while this callback is still
                    // running.
                    Ueberblick._initialisierung = true;
                    // Min and Max run over every entry, including entries whose wert is not
                    // positive, so the range can reach past the last real measurement.
                    Ueberblick.DatumStart = Liste.Min(x => x.zeitpunkt);
                    Ueberblick.DatumStartAktuell = Ueberblick.DatumStart;
                    Ueberblick.DatumEnde = Liste.Max(x => x.zeitpunkt);
                    Ueberblick.DatumEndeAktuell = Ueberblick.DatumEnde;
                    // Enables range selection in the bound controls now that a real range exists.
                    Ueberblick.ZeitraumAuswahlAktiviert = true;
                    Ueberblick._initialisierung = false;
                }
                else
                {
                    // The list exists but holds no usable value, so the GMI falls back to manual
                    // input.
                    Ueberblick.EingabeAktiv = true;
                }
            }
            // Statistics and charts are rebuilt from the assigned full list; a filtered subset is
            // shown through setzeIntern.
            Ueberblick.CGMEinzelmessungen = Liste;
            // bereiteWerteAuf reads _lstAngezeigt, so it has to be set before the call below.
            Ueberblick._lstAngezeigt = Liste;
            Ueberblick.bereiteWerteAuf();
        }

        /// <summary>
        /// Runs when the filter option changes. Key 1 restores the full range and hides both
        /// arrows. Any other key shows the first calendar week from DatumStart, clipped to
        /// DatumEnde.
        /// </summary>
        private static void beiFilterZeitraumGeaendert(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            CGMSUeberblick Ueberblick = (CGMSUeberblick)d;
            // This assigns the value the property already holds, so the callback does not run
            // again.
            Ueberblick.FilterZeit = (CGMSFilterZeit)e.NewValue;
            if (Ueberblick.FilterZeit.schluessel == 1)
            {
                // Each of these assignments that changes a value runs its date callback, which
                // filters the full list and rebuilds the figures. The first rebuild still uses the
                // old value of the other bound.
                Ueberblick.DatumStartAktuell = Ueberblick.DatumStart;
                Ueberblick.DatumEndeAktuell = Ueberblick.DatumEnde;
                Ueberblick.SichtbarkeitPfeilRueckwaerts = Visibility.Hidden;
                Ueberblick.SichtbarkeitPfeilVorwaerts = Visibility.Hidden;
            }
            else
            {
                Ueberblick.DatumStartAktuell = Ueberblick.DatumStart;
                DateTime endeWoche;
                // DayOfWeek counts Sunday as 0 through Saturday as 6. A Wednesday start (3) adds 4
                // days and ends on the Sunday. A Sunday start adds 7 and ends on the next Sunday.
                // The time of day of DatumStart is kept.
                endeWoche = Ueberblick.DatumStartAktuell.
                    AddDays(7 - (int)Ueberblick.DatumStartAktuell.DayOfWeek);
                // Clipped so that a week running past the last measurement ends at DatumEnde,
                // which also hides the forward arrow.
                Ueberblick.DatumEndeAktuell =
                    endeWoche > Ueberblick.DatumEnde ?
                    Ueberblick.DatumEnde : endeWoche;
                Ueberblick.sichtbarkeitPfeile();
            }
        }

        /// <summary>
        /// Looks up the unit definition valid for the given date in the list stored in
        /// Application.Current.Properties, which must hold an EinheitendefinitionListe. MinValue
        /// counts as no date: if a definition is already set, it is kept; otherwise the lookup
        /// still runs with MinValue.
        /// </summary>
        private void setzeEinheitendefinition(DateTime datumEinheitendefinition)
        {
            if (DefinitionEinheit != null &&
                datumEinheitendefinition.Equals(DateTime.MinValue))
            {
                return;
            }
            EinheitendefinitionListe liste = (EinheitendefinitionListe)Application.Current.
                Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition];
            DefinitionEinheit = liste.passendeEinheitendefinition(datumEinheitendefinition);
        }

        /// <summary>
        /// Shows an arrow unless the current bound equals the overall bound. The comparison uses
        /// full DateTime values, so only an exact match hides the arrow, as produced by the
        /// clipping in the filter and navigation code.
        /// </summary>
        private void sichtbarkeitPfeile()
        {
            this.SichtbarkeitPfeilRueckwaerts = Visibility.Visible;
            if (DatumStart == DatumStartAktuell)
            {
                this.SichtbarkeitPfeilRueckwaerts = Visibility.Hidden;
            }
            this.SichtbarkeitPfeilVorwaerts = Visibility.Visible;
            if (DatumEnde == DatumEndeAktuell)
            {
                this.SichtbarkeitPfeilVorwaerts = Visibility.Hidden;
            }
        }
        /// <summary>
        /// Shows a filtered subset. The flag is raised for the whole rebuild so that any
        /// CGMEinzelmessungen change during it is not taken as a new full list, and it is lowered
        /// again afterwards.
        /// </summary>
        private void setzeIntern(CGMEinzelmessungListe liste)
        {
            _internGesetzt = true;
            _lstAngezeigt = liste;
            bereiteWerteAuf();
            _internGesetzt = false;
        }

        /// <summary>
        /// Runs when the start of the shown range changes, except during setup. It refilters the
        /// full list between the new start and the current end.
        /// </summary>
        private static void minDatumGeadert(DependencyObject d,
                    DependencyPropertyChangedEventArgs e)
        {
            CGMSUeberblick Ueberblick = (CGMSUeberblick)d;
            if (Ueberblick._initialisierung)
            {
                return;
            }
            DateTime datum = (DateTime)e.NewValue;
            // Writes the value the property already holds, so no second callback follows.
            Ueberblick.DatumStartAktuell = datum;
            // Uses the current end. When both bounds change one after the other, this pass still
            // sees the old end, and the end's callback then filters again.
            Ueberblick.setzeIntern(Ueberblick.filtereListeDatum(datum,
                Ueberblick.DatumEndeAktuell));
        }

        /// <summary>
        /// Values that are null or not CGMS are ignored. A new manual entry is watched for mean
        /// changes and immediately triggers the unit lookup, mean conversion and GMI for its
        /// examination date.
        /// </summary>
        private static void beiEingabeManuellGeandert(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            CGMSUeberblick Ueberblick = (CGMSUeberblick)d;
            if (e.NewValue is CGMS basis)
            {
                Ueberblick.EingabeCGMSManuell = basis;
                // Lets a later edit of sensorMittelwert refresh GMI without a new assignment of
                // the whole object.
                Ueberblick.EingabeCGMSManuell.PropertyChanged +=
                    Ueberblick.EingabeCGMSManuell_PropertyChanged;
                Ueberblick.berechneWerte(Ueberblick.EingabeCGMSManuell.untersuchungsdatum);
            }
        }

        /// <summary>
        /// Runs inside the assignment in bereiteWerteAuf, so the mean on the new object has been
        /// converted before uebertrageCGMMesswerte copies it.
        /// </summary>
        private static void beiCGMMesswerteGeaendert(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            CGMSUeberblick Ueberblick = (CGMSUeberblick)d;
            // Same value as the property already holds, so this does not run the callback again.
            Ueberblick.CGMMesswerte = (CGMMesswerte)e.NewValue;
            Ueberblick.CGMMesswerte.PropertyChanged +=
                Ueberblick.CGMMesswerte_PropertyChanged;
            // The examination date of the results selects the unit definition that the conversion
            // and GMI use.
            Ueberblick.berechneWerte(Ueberblick.CGMMesswerte.untersuchungsdatum);
        }

        private void EingabeCGMSManuell_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the mean affects GMI, so other property changes are ignored.
            if (e.PropertyName == "sensorMittelwert")
            {
                setzeGMI();
            }
        }

        private void CGMMesswerte_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }
        /// <summary>
        /// Runs when the end of the shown range changes, except during setup. It refilters the full
        /// list between the current start and the new end.
        /// </summary>
        private static void maxDatumGeandert(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            CGMSUeberblick Ueberblick = (CGMSUeberblick)d;
            if (Ueberblick._initialisierung)
            {
                return;
            }
            DateTime datum = (DateTime)e.NewValue;
            Ueberblick.DatumEndeAktuell = datum;
            // Filters against the current start, so a start assigned just before is already in
            // effect here.
            Ueberblick.setzeIntern(Ueberblick.filtereListeDatum(Ueberblick.DatumStartAktuell,
                datum));
        }

        /// <summary>
        /// Navigieren im Kalender eine Woche vorwärts
        /// </summary>
        private void navigationWocheVorwaerts()
        {
            DateTime montag;
            // Starting from a Monday, the search begins one day later so that it reaches the
            // following week's Monday and not the current start.
            if (DatumStartAktuell.DayOfWeek == DayOfWeek.Monday)
            {
                montag = DatumStartAktuell.AddDays(1).HoleNaechstenWochentag(DayOfWeek.Monday);
            }
            else
            {
                montag = DatumStartAktuell.HoleNaechstenWochentag(DayOfWeek.Monday);
            }
            // The Sunday after that Monday closes the week, so the window spans Monday through
            // Sunday.
            DateTime sonntag = montag.HoleNaechstenWochentag(DayOfWeek.Sunday);
            // Both bounds are clipped to the full range. For example, if DatumEnde falls on a
            // Wednesday, the last forward step shows Monday to that Wednesday, and the forward
            // arrow hides because the end equals DatumEnde. Each changed bound runs its date
            // callback and refilters.
            DatumStartAktuell = montag < DatumStart ? DatumStart : montag;
            DatumEndeAktuell = sonntag > DatumEnde ? DatumEnde : sonntag;
            sichtbarkeitPfeile();
        }

        private void navigationWocheRueckwaerts()
        {
            DateTime vorherigerMontag;
            // From a Monday, the search steps back one day first so that it reaches the previous
            // week's Monday.
            if (DatumStartAktuell.DayOfWeek == DayOfWeek.Monday)
            {
                vorherigerMontag = DatumStartAktuell.AddDays(-1).HoleVorherigenWochentag(DayOfWeek.Monday);
            }
            else
            {
                vorherigerMontag = DatumStartAktuell.HoleVorherigenWochentag(DayOfWeek.Monday);
            }
            DateTime sonntag = vorherigerMontag.HoleNaechstenWochentag(DayOfWeek.Sunday);
            // Clipping to DatumStart means a first week that starts midweek, say on a Thursday, is
            // shown from that Thursday, and the back arrow then hides.
            DatumStartAktuell = vorherigerMontag < DatumStart ? DatumStart : vorherigerMontag;
            DatumEndeAktuell = sonntag > DatumEnde ? DatumEnde : sonntag;
            sichtbarkeitPfeile();
        }

        /// <summary>
        /// Builds a new list from the full list, keeping entries whose calendar date lies between
        /// both bounds inclusive. Times are ignored: a start on Monday at 15:00 still keeps
        /// Monday's 08:00 reading. If min falls after max, the result is empty.
        /// </summary>
        private CGMEinzelmessungListe filtereListeDatum(DateTime min, DateTime max)

        {
            CGMEinzelmessungListe liste = new CGMEinzelmessungListe();
            List<CGMEinzelmessung> listeGefiltert = _lstCGMEinzelmessung.Where(x =>
                x.zeitpunkt.Date >= min.Date && x.zeitpunkt.Date <= max.Date).ToList();
            liste.AddRange(listeGefiltert);
            return liste;
        }
        #region Statistische Werte
        private void bereiteWerteAuf()
        {
            // Only positive values count. With none, every figure is cleared instead of building a
            // CGMMesswerte object from empty data.
            if (_lstAngezeigt.Where(x =>
                x.wert > 0).ToList().Count == 0)
            {
                this.setzeBlankoWerte();
                // Recomputes GMI after the reset: from the manual mean when EingabeAktiv is true
                // and a manual entry exists, otherwise from the cleared mean of zero.
                setzeGMI();
            }
            else
            {
                // This assignment runs beiCGMMesswerteGeaendert at once: unit lookup, mean
                // conversion and a GMI from the previous MittelwertMessungen, all before the copy
                // below.
                CGMMesswerte = new CGMMesswerte(_lstAngezeigt);
                // The copy overwrites the GMI computed in the callback with CGMMesswerte.GMI.
                uebertrageCGMMesswerte();
                setzeCGMSGrafiken();
            }
        }

        /// <summary>
        /// Clears the figures and charts only. The date range, the filter option and the arrows
        /// stay as they are.
        /// </summary>
        private void setzeBlankoWerte()
        {
            this.AnzahlScans = 0;
            this.AnzahlScansProTag = 0;
            this.AnzahlMessungen = 0;
            this.MittelwertMessungen = 0;
            this.AnzahlScansProTag = 0;
            this.TimeInRange = 0;
            this.AnteilMessungenNiedrig = 0;
            this.AnteilMessungenNiedrigZwischenbereich = 0;
            this.AnteilMessungenSehrNiedrig = 0;
            this.AnteilMessungenHoch = 0;
            this.AnteilMessungenHochZwischenbereich = 0;
            this.AnteilMessungenSehrHoch = 0;
            this.Variationskoeffizient = 0;
            this.AnzahlTageMessungen = 0;
            this.GMI = 0;
            this.Zeitraum = "";
            this.CGMSGrafiken = null;
        }

        private void uebertrageCGMMesswerte()
        {
            this.Zeitraum = CGMMesswerte.zeitraum;
            this.AnzahlTageMessungen = CGMMesswerte.anzahlTageMessungen;
            this.AnzahlMessungen = CGMMesswerte.anzahlMessungen;
            // Rounds the already converted mean to the parameter's decimal count. With two
            // decimals, 6.8571 becomes 6.86.
            this.MittelwertMessungen =
                Math.Round(CGMMesswerte.sensorMittelwert,
                CGMMesswerte.einheitendefinition.blutzuckerParameter.holeAnzahlNachkommastellen());
            this.GMI = CGMMesswerte.GMI;
            // Nullable results from CGMMesswerte are turned into plain doubles for the bound
            // properties.
            this.Variationskoeffizient =
                Umrechner.doubleNullableToDouble(CGMMesswerte.sensorVariationskoeffizient);
            this.AnteilMessungenHoch =
                Umrechner.doubleNullableToDouble(
                    CGMMesswerte.sensorAnteilGlukoseHoch);
            this.AnteilMessungenHochZwischenbereich =
                Umrechner.doubleNullableToDouble(
                    CGMMesswerte.sensorAnteilGlukoseHochZwischenbereich);
            this.AnteilMessungenSehrHoch =
                Umrechner.doubleNullableToDouble(
                    CGMMesswerte.sensorAnteilGlukoseSehrHoch);
            this.TimeInRange =
                Umrechner.doubleNullableToDouble(
                    CGMMesswerte.sensorTimeInRange);
            this.AnteilMessungenNiedrig =
                Umrechner.doubleNullableToDouble(
                    CGMMesswerte.sensorAnteilGlukoseNiedrig);
            this.AnteilMessungenNiedrigZwischenbereich =
                Umrechner.doubleNullableToDouble(
                    CGMMesswerte.sensorAnteilGlukoseNiedrigZwischenbereich);
            this.AnteilMessungenSehrNiedrig =
                Umrechner.doubleNullableToDouble(
                    CGMMesswerte.sensorAnteilGlukoseSehrNiedrig);
            this.AnzahlScans = CGMMesswerte.anzahlScans;
            this.AnzahlScansProTag = Umrechner.
                doubleNullableToDouble(CGMMesswerte.sensorScansProTag);
        }

        /// <summary>
        /// The unit definition has to be chosen first, because both the mean conversion and the GMI
        /// read DefinitionEinheit.
        /// </summary>
        private void berechneWerte(DateTime datum)
        {
            setzeEinheitendefinition(datum);
            setzeMittlereGlukose();
            setzeGMI();
        }

        private void setzeGMI()
        {
            // Defaults to the shown mean. The manual mean replaces it only while the control is in
            // manual entry mode and a manual entry exists.
            double wert = MittelwertMessungen;
            if (EingabeAktiv && EingabeCGMSManuell != null)
            {
                wert = EingabeCGMSManuell.sensorMittelwert;
            }
            // Passes the unit definition along with the mean, so the calculation can interpret the
            // value in the configured unit.
            GMI = CGMWerteBasis.berechneHbA1cFuerGmiMmol(wert, DefinitionEinheit);
        }

        private void setzeMittlereGlukose()
        {
            // No results exist yet, for example when manual input arrives before any list with
            // values.
            if (CGMMesswerte == null)
            {
                return;
            }
            // Converts only when the configured blood sugar unit is stored as mmol/l; the code
            // treats the source values as mg/dl.
            if (DefinitionEinheit != null &&
                AuswahlOption.holeAuswahlSpeicherWert(DefinitionEinheit.blutzucker) == "mmol/l")
            {
                Einheit einheitOriginaldaten = Einheit.ladeEinheit(
                    "Einheiten.Einheit_bz",
                    "mg/dl");
                // Overwrites the mean on the CGMMesswerte object with the converted value, so
                // every later reader sees mmol/l.
                CGMMesswerte.sensorMittelwert = Einheit.rechneWertInAndereEinheitUm(
                    CGMMesswerte.sensorMittelwert, einheitOriginaldaten,
                    DefinitionEinheit.blutzucker);
            }
        }
        #endregion
        #region CGMS-Grafiken
        private void setzeCGMSGrafiken()
        {
            // Loads a new chart list each time, so no chart keeps data from an earlier range.
            CGMSGrafiken = CGMSGrafik.ladeListe();
            CGMEinzelmessungListe listeFilter = new CGMEinzelmessungListe();
            // One list of positive values is built and shared by every chart in the list.
            listeFilter.AddRange(_lstAngezeigt.Where(y => y.wert > 0).ToList());
            CGMSGrafiken.ForEach(x =>
             {
                 x.cgmsGrafikInterface.listeMesswerte = listeFilter;
                 // Each chart gets two plots built from the same interface object: one without a
                 // legend for the list display and one with a legend for the tooltip.
                 x.cgmsUserControlAnzeigeItemsControl = erstelleBasisPlot(x, false);
                 x.cgmsUserControlAnzeigeToolTip = erstelleBasisPlot(x, true);
             });
        }

        private PlotBasis erstelleBasisPlot(CGMSGrafik grafik,
            bool zeigeLegende)
        {
            // The legend flag is written to the chart's interface object just before the plot is
            // created from it, and both plots of one chart refer to that same object.
            grafik.cgmsGrafikInterface.zeigeLegende = zeigeLegende;
            return new PlotBasis()
            {
                CGMSGrafikInterface = grafik.cgmsGrafikInterface,
                Beschriftung = grafik.cgmsGrafikInterface.beschriftungGrafik
            };
        }
        #endregion
    }
}
