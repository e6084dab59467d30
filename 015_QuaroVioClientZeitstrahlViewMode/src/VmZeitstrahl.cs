/*
 * Backs a WPF timeline of a patient's or relative's examination appointments. It switches between
 * a multi-year view, where each year with appointments gets one label, and a single-year month
 * view with arrow navigation. The constructor filters the given appointments, shows the most
 * recent ones and builds the labels. Choosing a year through gewaehltesJahr or the year command
 * reloads the month view, and the label builders set gesamtDauer and startZeitstrahl, which
 * terminNeuAnlegen uses to turn a mouse position into a date. Selecting or creating an appointment
 * is passed on as a Prism event whose payload depends on _aufrufTermin and the kind of master
 * data.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAusgaben;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenTermin;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenVerlauf;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenZeitstrahl;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen.Datum;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Mediator.Kommandos;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Shapes;
using AuswahlUntersuchungen = QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlUntersuchungen;
using System.Reflection;


namespace QuaroVio.Client.Zeitstrahl.ViewModels
{
    public class VmZeitstrahl : VmClientBasis
    {
        #region Felder

        /// <summary>
        /// Month templates loaded once and reused for every month view; erstelleLabelListe rewrites
        /// their February length for the current year each time it runs.
        /// </summary>
        private readonly MonatsListe _lstMonate;
        /// <summary>
        /// Year whose February length is applied when month labels are built; set by
        /// setzeLabelListe and by the gewaehltesJahr setter before any month labels are made.
        /// </summary>
        private int _aktuellesJahr;
        /// <summary>
        /// Date of the appointment last picked in the timeline or returned by the creation dialog.
        /// </summary>
        private DateTime _ausgewaehlterTermin;

        /// <summary>
        /// When true, a selection publishes a single appointment for editing and creating new
        /// appointments can be offered; when false, a selection publishes a list of dates and
        /// creation is never offered.
        /// </summary>
        private readonly bool _aufrufTermin;
        private readonly artUntersuchung _artUntersuchung;

        /// <summary>
        /// Bezug zur Patientennummer bzw. Verwandtennummer
        /// </summary>
        private struktStammdaten _strktStammdaten;
        /// <summary>
        /// Form type handed to the creation dialog and inspected by reflection in
        /// istNeuAnlegenErlaubt.
        /// </summary>
        private Type _typ;

        private Visibility _sichtbarkeitNeuanlegen;
        private Visibility _anzeigeVorwaertsPfeile;
        private Visibility _anzeigeRueckwaertsPfeile;
        private bool _vorwaertsPfeil;
        private bool _rueckwaertsPfeil;

        /// <summary>
        /// All appointments after timeline filtering; the source for the start view, the per-year
        /// view and lookups by date.
        /// </summary>
        private readonly TerminListe _lstTermineGesamt;
        private ZeitstrahlLabelListe _lstLabels;
        /// <summary>
        /// Contiguous year range used for navigation, newest first, rebuilt by
        /// erstelleListeAlleJahre.
        /// </summary>
        private JahresListe _lstAlleJahre;
        private int _patnummer;
        private artAusgaben _ausgabeArt;
        private ZeitstrahlDartellungArt _dartellungArt;
        private DateTime _startZeitstrahl;
        private string _beschriftungZeitstrahl;
        /// <summary>
        /// Number of days the timeline spans, the sum of all label day counts; terminNeuAnlegen
        /// divides the rectangle width by it.
        /// </summary>
        private int _gesamtDauer;
        private Jahr _gewaehltesJahr;
        private double _breite;
        private Termin _terminAuswahl;
        private bool _terminAuswahlOffen;
        private ArtUntersuchungNeuAnlegen _artUntersuchungNeuAnlegen;

        private RelayCommand _kommandoAktuellsteUntersuchungen;
        private RelayCommand _kommandoWechselJahr;
        private RelayCommand _kommandoTerminAuswahl;
        private RelayCommand _kommandoTerminNeuAnlegen;

        /// <summary>
        /// Pixels subtracted from the main window width to get the timeline width.
        /// </summary>
        private const double BREITEABZUG = 50d;
        /// <summary>
        /// How many appointments the start view shows.
        /// </summary>
        private const int ANZAHLSTARTTERMINE = 10;

        private string _beschriftungEingabemaske = string.Empty;
        /// <summary>
        /// Years taken from the appointment list, plus the current year if none were found; the
        /// range of lstAlleJahre comes from its minimum and maximum.
        /// </summary>
        private JahresListe _lstJahreGesamt = new JahresListe();
        private TerminListe _lstTermin = new TerminListe();

        #endregion



        #region Eigenschaften

        public Visibility sichtbarkeitNeuanlegen
        {
            get
            {
                return _sichtbarkeitNeuanlegen;
            }
            set
            {
                _sichtbarkeitNeuanlegen = value;
                HinweisEigenschaftGeaendert(nameof(sichtbarkeitNeuanlegen));
            }
        }

        public Visibility anzeigeVorwaertsPfeile
        {
            get
            {
                return _anzeigeVorwaertsPfeile;
            }
            set
            {
                _anzeigeVorwaertsPfeile = value;
                HinweisEigenschaftGeaendert(nameof(anzeigeVorwaertsPfeile));
            }
        }

        public Visibility anzeigeRueckwaertsPfeile
        {
            get
            {
                return _anzeigeRueckwaertsPfeile;
            }
            set
            {
                _anzeigeRueckwaertsPfeile = value;
                HinweisEigenschaftGeaendert(nameof(anzeigeRueckwaertsPfeile));
            }
        }

        public bool vorwaertsPfeil
        {
            get
            {
                return _vorwaertsPfeil;
            }
            set
            {
                _vorwaertsPfeil = value;
                HinweisEigenschaftGeaendert(nameof(vorwaertsPfeil));
            }
        }

        public bool rueckwaertsPfeil
        {
            get
            {
                return _rueckwaertsPfeil;
            }
            set
            {
                _rueckwaertsPfeil = value;
                HinweisEigenschaftGeaendert(nameof(rueckwaertsPfeil));
            }
        }

        public TerminListe lstTermineGesamt
        {
            get
            {
                // Sorts the shared list by display date, newest first, on every read, so each
                // access reorders the same instance that terminAuswaehlen searches.
                _lstTermineGesamt.sortiereListeDatumAnzeige(richtungSortierung.Absteigend);
                return _lstTermineGesamt;
            }
        }

        public ZeitstrahlLabelListe lstLabels
        {
            get { return _lstLabels; }
            set
            {
                // A null value is ignored and the previous labels stay in place.
                if (value != null)
                {
                    _lstLabels = value;
                    HinweisEigenschaftGeaendert(nameof(lstLabels));
                }
            }
        }

        public JahresListe lstJahreGesamt
        {
            get { return _lstJahreGesamt; }
            set
            {
                _lstJahreGesamt = value;
                HinweisEigenschaftGeaendert(nameof(lstJahreGesamt));
            }
        }

        public TerminListe lstTermin
        {
            get { return _lstTermin; }
            set
            {
                // Links each appointment to its predecessor in list order before storing: for A,
                // B, C, A gets null, B points to A and C to B. An empty list is stored unchanged.
                if (value.Count > 0)
                {
                    value[0].terminVorher = null;
                    for (int ctr = 1; ctr <= value.Count - 1; ctr++)
                    {
                        value[ctr].terminVorher = value[ctr - 1];
                    }
                }

                _lstTermin = value;
                HinweisEigenschaftGeaendert(nameof(lstTermin));
            }
        }

        public JahresListe lstAlleJahre
        {
            get { return _lstAlleJahre; }
            set
            {
                _lstAlleJahre = value;
                HinweisEigenschaftGeaendert(nameof(lstAlleJahre));
            }
        }

        public int patnummer
        {
            get { return _patnummer; }
            set
            {
                _patnummer = value;
                HinweisEigenschaftGeaendert(nameof(patnummer));
            }
        }

        public artAusgaben ausgabeArt
        {
            get { return _ausgabeArt; }
            // Raises no change notice; the value is only passed along in the list event of
            // termineUebergeben.
            set { _ausgabeArt = value; }
        }

        public ZeitstrahlDartellungArt darstellungArt
        {
            get { return _dartellungArt; }
            set
            {
                _dartellungArt = value;
                // Month mode recomputes arrow visibility, which reads gewaehltesJahr and
                // lstAlleJahre, so those must be set before switching; any other mode hides both
                // arrows. The mode itself raises no change notice.
                if (value == ZeitstrahlDartellungArt.darstellungMonat)
                {
                    setzeSichtbarkeitPfeile();
                }
                else
                {
                    anzeigeVorwaertsPfeile = Visibility.Hidden;
                    anzeigeRueckwaertsPfeile = Visibility.Hidden;
                }
            }
        }

        public DateTime startZeitstrahl
        {
            get { return _startZeitstrahl; }
            set
            {
                _startZeitstrahl = value;
                HinweisEigenschaftGeaendert(nameof(startZeitstrahl));
            }
        }

        public string beschriftungZeitstrahl
        {
            get { return _beschriftungZeitstrahl; }
            set
            {
                _beschriftungZeitstrahl = value;
                HinweisEigenschaftGeaendert(nameof(beschriftungZeitstrahl));
            }
        }

        public int gesamtDauer
        {
            get { return _gesamtDauer; }
            set
            {
                _gesamtDauer = value;
                HinweisEigenschaftGeaendert(nameof(gesamtDauer));
            }
        }

        public Jahr gewaehltesJahr
        {
            get { return _gewaehltesJahr; }
            set
            {
                if (value != null)
                {
                    // Only a different year triggers work; setting the same year again does not
                    // reload the month view.
                    if (_gewaehltesJahr == null || (_gewaehltesJahr != null && _gewaehltesJahr.jahresZahl != value.jahresZahl))
                    {
                        _gewaehltesJahr = value;
                        HinweisEigenschaftGeaendert(nameof(gewaehltesJahr));
                        // Must be set before ladeMonatsAnsicht, because the month labels take
                        // February's length from it, also for years without appointments.
                        _aktuellesJahr = value.jahresZahl;

                        ladeMonatsAnsicht(value);
                        // Recomputes the arrows after ladeMonatsAnsicht, whose setzeLabelListe may
                        // have replaced lstAlleJahre after the first computation in the
                        // darstellungArt setter.
                        setzeSichtbarkeitPfeile();
                    }
                }
            }
        }

        public double breite
        {
            get { return _breite; }
            set
            {
                _breite = value;
                HinweisEigenschaftGeaendert(nameof(breite));
            }
        }

        public Termin terminAuswahl
        {
            get { return _terminAuswahl; }
            set
            {
                // Closes the selection drop-down first; a null value only closes it and clears the
                // choice without publishing anything.
                terminAuswahlOffen = false;
                _terminAuswahl = value;
                if (value != null)
                {
                    _ausgewaehlterTermin = value.untersuchungsDatum;
                    auswahlTermin(value);
                }
            }
        }

        public bool terminAuswahlOffen
        {
            get { return _terminAuswahlOffen; }
            set
            {
                _terminAuswahlOffen = value;
                HinweisEigenschaftGeaendert(nameof(terminAuswahlOffen));
            }
        }

        public ArtUntersuchungNeuAnlegen artUntersuchungNeuAnlegen
        {
            get { return _artUntersuchungNeuAnlegen; }
            set { _artUntersuchungNeuAnlegen = value; }
        }

        #endregion



        #region Kommandos

        /// <summary>
        /// Each command is created on first access and cached, so the view binds to one instance
        /// whose uebergabeParameter the handler reads.
        /// </summary>
        public RelayCommand kommandoAktuellsteUntersuchungen
        {
            get
            {
                return _kommandoAktuellsteUntersuchungen
                    ?? (_kommandoAktuellsteUntersuchungen = new RelayCommand(ladeAktuellsteUntersuchungen));
            }
        }

        public RelayCommand kommandoWechselJahr
        {
            get
            {
                return _kommandoWechselJahr
                    ?? (_kommandoWechselJahr = new RelayCommand(wechsleJahr));
            }
        }

        public RelayCommand kommandoTerminAuswahl
        {
            get
            {
                return _kommandoTerminAuswahl
                    ?? (_kommandoTerminAuswahl = new RelayCommand(terminAuswaehlen));
            }
        }

        public RelayCommand kommandoTerminNeuAnlegen
        {
            get
            {
                return _kommandoTerminNeuAnlegen
                    ?? (_kommandoTerminNeuAnlegen = new RelayCommand(terminNeuAnlegen));
            }
        }

        #endregion



        #region Konstruktor

        /// <summary>
        /// Aufruf für Patient
        /// </summary>
        /// <param name="patNum"></param>
        /// <param name="terminListe"></param>
        /// <param name="strktStamm"></param>
        /// <param name="aufrufTermin"></param>
        public VmZeitstrahl(int patNum, TerminListe terminListe, struktStammdaten strktStamm, bool aufrufTermin) :
            this(patNum, terminListe, strktStamm, aufrufTermin, artUntersuchung.Undefiniert)
        {
        }

        /// <summary>
        /// Aufruf für Patient
        /// </summary>
        /// <param name="patNum"></param>
        /// <param name="terminListe"></param>
        /// <param name="strktStamm"></param>
        /// <param name="aufrufTermin"></param>
        ///  <param name="art">Art der Untersuchung</param>
        public VmZeitstrahl(int patNum, TerminListe terminListe, struktStammdaten strktStamm, bool aufrufTermin, artUntersuchung art) :
             this(patNum, terminListe, strktStamm, aufrufTermin, art, null)
        {
        }

        /// <summary>
        /// Aufruf für Patient
        /// </summary>
        /// <param name="patNum"></param>
        /// <param name="terminListe"></param>
        /// <param name="strktStamm"></param>
        /// <param name="aufrufTermin"></param>
        ///  <param name="art">Art der Untersuchung</param>
        public VmZeitstrahl(int patNum, TerminListe terminListe, struktStammdaten strktStamm, bool aufrufTermin, artUntersuchung art, Type typ) :
             this(patNum, terminListe, strktStamm, aufrufTermin, art, typ, string.Empty)
        {
        }

        /// <summary>
        /// Aufruf für Patient
        /// </summary>
        /// <param name="patNum"></param>
        /// <param name="terminListe"></param>
        /// <param name="strktStamm"></param>
        /// <param name="aufrufTermin"></param>
        ///  <param name="art">Art der Untersuchung</param>
        public VmZeitstrahl(int patNum, TerminListe terminListe, struktStammdaten strktStamm, bool aufrufTermin, artUntersuchung art, Type typ, string beschriftung)
        {
            patnummer = patNum;
            _strktStammdaten = strktStamm;
            _aufrufTermin = aufrufTermin;
            _artUntersuchung = art;
            _typ = typ;
            _beschriftungEingabemaske = beschriftung;

            // Decided once here from _aufrufTermin, _artUntersuchung and typ, which are stored
            // just above.
            ermittleSichtbarkeitNeuAnlegen(terminListe, typ);

            // Requires Application.Current.MainWindow to exist; the width is taken once here and
            // set nowhere else.
            breite = Application.Current.MainWindow.ActualWidth - BREITEABZUG;
            _lstMonate = Monat.ladeMonate();
            _lstTermineGesamt = terminListe.filtereFuerZeitstrahl();

            // A patient number of -1 skips loading appointments and labels, leaving lstAlleJahre
            // and lstLabels unset.
            if (patnummer != -1)
            {
                lstTermin = _lstTermineGesamt.holeStartTermine(ANZAHLSTARTTERMINE);
                lstJahreGesamt = TerminListe.ladeJahre(_lstTermineGesamt);

                // mindestens ein Jahr soll in der Jahrestabelle sein
                if (lstJahreGesamt.Count == 0)
                {
                    lstJahreGesamt.Add(new Jahr(DateTime.Now.Year));
                }

                // Year mode hides both arrows without reading gewaehltesJahr, which is still null
                // at this point.
                darstellungArt = ZeitstrahlDartellungArt.darstellungJahr;
                // Builds labels, start date and lstAlleJahre from the start appointments.
                setzeLabelListe();
            }
        }

        #endregion



        #region Methoden

        /// <summary>
        /// Restores the view shown after construction: the most recent appointments with arrows
        /// hidden, labelled per year or per month depending on their year range.
        /// </summary>
        private void ladeAktuellsteUntersuchungen()
        {
            TerminListe tl = _lstTermineGesamt.holeStartTermine(ANZAHLSTARTTERMINE);
            lstTermin = tl;
            darstellungArt = ZeitstrahlDartellungArt.darstellungJahr;
            anzeigeVorwaertsPfeile = Visibility.Hidden;
            anzeigeRueckwaertsPfeile = Visibility.Hidden;
            setzeLabelListe();
        }

        private void wechsleJahr()
        {
            // The command parameter must be the name of a PfeilRichtung member; Enum.Parse throws
            // otherwise.
            PfeilRichtung rcht = (PfeilRichtung)Enum.Parse(typeof(PfeilRichtung), kommandoWechselJahr.uebergabeParameter.ToString());
            switch (rcht)
            {
                case PfeilRichtung.rueckwaerts:
                    // Single steps do no range check of their own; the arrows are hidden at the
                    // ends of lstAlleJahre, and a year without appointments still gets an empty
                    // month view.
                    gewaehltesJahr = new Jahr(gewaehltesJahr.jahresZahl - 1);
                    break;
                case PfeilRichtung.vorwaerts:
                    gewaehltesJahr = new Jahr(gewaehltesJahr.jahresZahl + 1);
                    break;
                case PfeilRichtung.ganzzurueck:
                    // Jumps to the oldest or newest year of lstAlleJahre; the setter ignores it if
                    // that year is already selected.
                    gewaehltesJahr = lstAlleJahre.holeMinimum();
                    break;
                case PfeilRichtung.ganzvor:
                    gewaehltesJahr = lstAlleJahre.holeMaximum();
                    break;
            }
        }

        private void terminAuswaehlen()
        {
            // The parameter must be a ZeitstrahlRechteck; the appointment is then found in the
            // full list by its examination date.
            ZeitstrahlRechteck rect = (ZeitstrahlRechteck)kommandoTerminAuswahl.uebergabeParameter;
            _ausgewaehlterTermin = rect.untersuchungsdatum;
            Termin termin = lstTermineGesamt.holeTermin(rect.untersuchungsdatum);
            auswahlTermin(termin);
        }

        private void terminNeuAnlegen()
        {
            // Creation is blocked unless the constructor made the button visible.
            if (sichtbarkeitNeuanlegen == Visibility.Visible)
            {
                Rectangle rechteck = (Rectangle)kommandoTerminNeuAnlegen.uebergabeParameter;
                // Without a rectangle the new appointment defaults to today.
                DateTime dt = DateTime.Today;

                if (rechteck != null)
                {
                    double dbPosMaus = Mouse.GetPosition(rechteck).X;
                    double breiteTag = rechteck.Width / gesamtDauer;

                    // Maps the mouse X offset to a 1-based day: with a width of 730 and
                    // gesamtDauer 365 each day is 2 pixels wide, X = 100 gives day 51, and from a
                    // start of 1 January the date is 20 February. The cast truncates the fraction.
                    int tag = (int)(dbPosMaus / breiteTag) + 1;
                    dt = startZeitstrahl.AddDays(tag - 1);
                }

                Tuple<DateTime, artUntersuchung, terminExtern> ergebnis =
                    AufrufTerminAnlegen.rufeFensterTerminAnlegenAuf(dt,
                                                                    _artUntersuchung, _strktStammdaten,
                                                                    lstTermin, artUntersuchungNeuAnlegen, _typ, _beschriftungEingabemaske);
                _ausgewaehlterTermin = ergebnis.Item1;
                // A returned date of DateTime.MinValue means no appointment was chosen, and
                // nothing is published.
                if (_ausgewaehlterTermin != DateTime.MinValue)
                {
                    // New appointments always publish with modus neu, and the signature is derived
                    // from the returned external type.
                    terminUebergeben(ergebnis.Item1, ergebnis.Item2, modusAufruf.neu, ergebnis.Item3, Signatur.ErmittleSignatur(ergebnis.Item3));
                }
            }
        }

        private void erstelleLabelListe(MonatsListe lstMonat)
        {
            // Adjusts February in the shared month templates to _aktuellesJahr, so the total comes
            // to the length of that year.
            lstMonat.setzeTageFebruar(_aktuellesJahr);
            ZeitstrahlLabelListe lstZeit = new ZeitstrahlLabelListe();
            int tageGesamt = 0;
            foreach (Monat mt in lstMonat)
            {
                tageGesamt += mt.anzahlTage;
                lstZeit.Add(new ZeitstrahlLabel(mt.bezeichnungKurz, mt.anzahlTage));
            }
            gesamtDauer = tageGesamt;
            lstLabels = lstZeit;
        }

        private void erstelleLabelListe(TerminListe lstTermin)
        {
            ZeitstrahlLabelListe lstZeit = new ZeitstrahlLabelListe();

            // Sorts the passed list oldest first in place; its first and last dates give the year
            // range.
            lstTermin.sortiereListeDatumAnzeige(richtungSortierung.Aufsteigend);
            int startjahr = lstTermin.holeMinimalesDatum().Year;
            int endJahr = lstTermin.holeMaximalesDatum().Year;

            int tageGesamt = 0;
            for (int ctr = startjahr; ctr <= endJahr; ctr++)
            {
                Jahr j = new Jahr(ctr);
                // Years missing from lstJahreGesamt get no label and add no days, so they are left
                // out of the timeline.
                if (lstJahreGesamt.enthaeltJahr(j.jahresZahl))
                {
                    if (ctr == startjahr)
                    {
                        // When the first appointment falls after day 5, the first year is cut to
                        // start 5 days before it: with a tageGesamt of 365 and the first
                        // appointment on day 100, 365 - 100 + 5 + 1 = 271 days are shown, days 95
                        // to 365.
                        if (lstTermin.holeMinimalesDatum().DayOfYear > 5)
                        {
                            j.tageAnzeige = j.tageGesamt - this.lstTermin.holeMinimalesDatum().DayOfYear + 5 + 1;
                        }
                    }

                    tageGesamt += j.tageAnzeige;
                    lstZeit.Add(new ZeitstrahlLabel(j.jahresZahl.ToString(), j.tageAnzeige));
                }
            }

            // Vorherigen Zeitraum setzen
            for (int i = lstZeit.Count - 1; i >= 0; i--)
            {
                // Each label records the year of the label after it, and the last records its own:
                // labels 2019, 2021, 2022 get 2021, 2022, 2022. The labels are year numbers, so
                // Convert.ToInt32 can parse them.
                if (i == lstZeit.Count - 1)
                {
                    lstZeit[i].zeitraumVorher = Convert.ToInt32(lstZeit[i].bezeichnung);
                }
                else
                {
                    lstZeit[i].zeitraumVorher = Convert.ToInt32(lstZeit[i + 1].bezeichnung);
                }
            }

            gesamtDauer = tageGesamt;
            // Labels are added to a fresh lstLabels, then copied into another new list that is
            // assigned, which raises a second change notice with a list already holding all
            // labels.
            lstLabels = new ZeitstrahlLabelListe();
            foreach (ZeitstrahlLabel zt in lstZeit)
            {
                lstLabels.Add(zt);
            }
            ZeitstrahlLabelListe umsortieren = new ZeitstrahlLabelListe();
            umsortieren.AddRange(lstLabels);
            lstLabels = umsortieren;
        }

        private void setzeLabelListe()
        {
            // Reads the year range of the shown appointments; a single year or month mode gives a
            // month view of the latest year, otherwise one label per year.
            int endJahr = lstTermin.holeMaximalesDatum().Year;
            int startJahr = lstTermin.holeMinimalesDatum().Year;

            if (endJahr == startJahr || darstellungArt == ZeitstrahlDartellungArt.darstellungMonat)
            {
                beschriftungZeitstrahl = endJahr.ToString();
                // Must precede erstelleLabelListe so February gets the right length.
                _aktuellesJahr = endJahr;
                erstelleLabelListe(_lstMonate);
                startZeitstrahl = new DateTime(endJahr, 1, 1);
            }
            else
            {
                beschriftungZeitstrahl = string.Empty;
                erstelleLabelListe(lstTermin);
                // The start date is computed from the first label's day count and the start year.
                startZeitstrahl = DatumsFunktionen.TagDesJahresZuDatum(lstLabels[0].anzTage, startJahr);
            }

            // Rebuilds lstAlleJahre after every relabel.
            erstelleListeAlleJahre();
        }

        private void erstelleListeAlleJahre()
        {
            JahresListe lstJahre = new JahresListe();
            if (lstJahreGesamt.Count > 0)
            {
                int jmax = lstJahreGesamt.holeMaximum().jahresZahl;
                int jmin = lstJahreGesamt.holeMinimum().jahresZahl;
                // Fills every year from newest to oldest, including years without appointments:
                // {2018, 2021} gives 2021, 2020, 2019, 2018. An empty lstJahreGesamt gives an
                // empty list.
                for (int ctr = jmax; ctr >= jmin; ctr--)
                {
                    Jahr j = new Jahr(ctr);
                    lstJahre.Add(j);
                }
            }
            lstAlleJahre = lstJahre;
        }

        private void ladeMonatsAnsicht(Jahr jahr)
        {
            darstellungArt = ZeitstrahlDartellungArt.darstellungMonat;
            // Years with appointments use them and the normal labelling; other years get an empty
            // list and a month view built from the year itself, since there are no dates to read,
            // and lstAlleJahre stays as it was.
            if (lstJahreGesamt.enthaeltJahr(jahr.jahresZahl))
            {
                lstTermin = _lstTermineGesamt.holeTermineJahr(jahr.jahresZahl);
                setzeLabelListe();
            }
            else
            {
                lstTermin = new TerminListe();
                erstelleLabelListe(_lstMonate);
                startZeitstrahl = new DateTime(jahr.jahresZahl, 1, 1);
                beschriftungZeitstrahl = jahr.jahresZahl.ToString();
            }
        }

        private void setzeSichtbarkeitPfeile()
        {
            // Hides the back arrow at the oldest year and the forward arrow at the newest; a
            // one-year range hides both. Needs gewaehltesJahr and lstAlleJahre to be set.
            anzeigeRueckwaertsPfeile = Visibility.Visible;
            if (gewaehltesJahr.jahresZahl == lstAlleJahre.holeMinimum().jahresZahl)
            {
                anzeigeRueckwaertsPfeile = Visibility.Hidden;
            }

            anzeigeVorwaertsPfeile = Visibility.Visible;
            if (gewaehltesJahr.jahresZahl == lstAlleJahre.holeMaximum().jahresZahl)
            {
                anzeigeVorwaertsPfeile = Visibility.Hidden;
            }
        }

        private void auswahlTermin(Termin termin)
        {
            DateTime datumTermin = termin.untersuchungsDatum;
            // With _aufrufTermin the appointment is published for editing with its own kind,
            // external type and signature; the return skips the list event.
            if (_aufrufTermin)
            {
                terminUebergeben(datumTermin, termin.art, modusAufruf.bearbeiten, termin.artExtern, termin.signatur);
                return;
            }

            // Otherwise a one-element date list is published together with ausgabeArt.
            List<DateTime> lstTermine = new List<DateTime>() { datumTermin };
            termineUebergeben(lstTermine);
        }

        private void termineUebergeben(List<DateTime> listeTermine)
        {
            PrismObjekte.eventAggregator.GetEvent<PubSubEvent<AuswahlUntersuchungen>>().Publish(new AuswahlUntersuchungen
            {
                termine = listeTermine,
                ausgabeArt = ausgabeArt
            });
        }

        private void terminUebergeben(DateTime datumTermin, artUntersuchung artUntersuchung, modusAufruf modus, terminExtern artExtern, Signatur signatur)
        {
            // The event type follows the master data kind: the patient event also carries the
            // examination kind and external type, the relatives event only date, mode and
            // signature; any other kind publishes nothing.
            switch (_strktStammdaten.artStamm)
            {
                case artStammdaten.patient:
                    PrismObjekte.eventAggregator.GetEvent<PubSubEvent<AuswahlUntersuchungPatient>>()
                        .Publish(new AuswahlUntersuchungPatient()
                        {
                            ausgewaehltesDatum = datumTermin,
                            artUntersuchung = artUntersuchung,
                            modusAufruf = modus,
                            artExtern = artExtern,
                            signatur = signatur
                        });
                    break;
                case artStammdaten.verwandte:
                    PrismObjekte.eventAggregator.GetEvent<PubSubEvent<AuswahlUntersuchungVerwandte>>()
                    .Publish(new AuswahlUntersuchungVerwandte()
                    {
                        ausgewaehltesDatum = datumTermin,
                        modusAufruf = modus,
                        signatur = signatur
                    });
                    break;
            }
        }

        private void ermittleSichtbarkeitNeuAnlegen(TerminListe terminListe, Type typ)
        {
            if (istNeuAnlegenErlaubt(terminListe, typ))
            {
                sichtbarkeitNeuanlegen = Visibility.Visible;
            }
            else
            {
                sichtbarkeitNeuanlegen = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Returns false whenever _aufrufTermin is false. A sub-form with a type is decided by
        /// reflection, with false when the property is missing; every other case, including a
        /// sub-form with no type, returns true.
        /// </summary>
        private bool istNeuAnlegenErlaubt(TerminListe terminListe, Type typ)
        {
            if (!_aufrufTermin)
            {
                return false;
            }

            // For sub-forms, creation depends on the given type. A new instance is
            // built through its parameterless constructor, and its istVonVerlaufAbhaenging flag is
            // read. Creation is allowed only if the property exists and is false. A missing
            // constructor, or a property that is not bool, throws.
            if (_artUntersuchung.Equals(artUntersuchung.untermaske) && typ != null)
            {
                PropertyInfo pi = typ.GetProperty("istVonVerlaufAbhaenging");
                if (pi != null)
                {
                    bool istVonVerlauf = (bool)pi.GetValue(Activator.CreateInstance(typ), null);

                    if (!istVonVerlauf)
                    {
                        return true;
                    }
                }

                return false;
            }

            // Jede andere Untersuchung kann angelegt werden
            return true;
        }
        #endregion
    }
}
