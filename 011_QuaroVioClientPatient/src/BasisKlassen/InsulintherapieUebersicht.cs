/*
 * Holds an insulin therapy summary as WPF dependency properties for binding. It covers labels, a
 * no-insulin-therapy flag and context-menu key, the previous recommendation, injection counts, the
 * total daily dose with its prandial and basal parts, weekly insulin and nutrition totals. Only
 * WocheninsulinDosis carries a change callback. When that dose changes, the callback rebuilds
 * AnzahlInjektionenAnzeige through ErstelleTextAnzeigeAnzahlInjektionen, which wraps a localized
 * weekly-insulin hint in parentheses whenever the dose is positive. A separate helper adds up
 * per-time-of-day injection counts taken from BisherEmpfohlen.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

namespace QuaroVio.Client.Patient.BasisKlassen
{
    public class InsulintherapieUebersicht : UserControl
    {
        #region Eigenschaften
        /// <summary>
        /// Properties registered without metadata get their type's default: null for these strings,
        /// false for the bool flag, 0 for the int key and 0.0 for the doubles.
        /// </summary>
        public static DependencyProperty BeschriftungKeineInsulintherapieEigenschaft = DependencyProperty.Register("BeschriftungKeineInsulintherapie", typeof(string), typeof(InsulintherapieUebersicht));
        public static DependencyProperty WertKeineInsulintherapieEigenschaft = DependencyProperty.Register("WertKeineInsulintherapie", typeof(bool), typeof(InsulintherapieUebersicht));
        public static DependencyProperty KontextmenueKeineInsulintherapieEigenschaft = DependencyProperty.Register("KontextmenueKeineInsulintherapie", typeof(int), typeof(InsulintherapieUebersicht));
        /// <summary>
        /// With no metadata, this enum property starts at the enum value whose underlying number is
        /// 0.
        /// </summary>
        public static DependencyProperty BisherEmpfohlenEigenschaft = DependencyProperty.Register("BisherEmpfohlen", typeof(AuflistungenInsulinTherapie.bisherEmpfohlen), typeof(InsulintherapieUebersicht));
        public static DependencyProperty BeschriftungTherapieUebersichtEigenschaft = DependencyProperty.Register("BeschriftungTherapieUebersicht", typeof(string), typeof(InsulintherapieUebersicht));
        /// <summary>
        /// This is the only string property here with a String.Empty default, so bindings to it
        /// never start out as null.
        /// </summary>
        public static DependencyProperty AnzahlInjektionszeitpunkteEigenschaft = DependencyProperty.Register("AnzahlInjektionszeitpunkte", typeof(string), typeof(InsulintherapieUebersicht), new FrameworkPropertyMetadata(string.Empty));
        /// <summary>
        /// Starts as null. It is filled only by the weekly-insulin change callback, so it stays
        /// null until WocheninsulinDosis first takes a value other than 0.0.
        /// </summary>
        public static DependencyProperty AnzahlInjektionenAnzeigeEigenschaft = DependencyProperty.Register("AnzahlInjektionenAnzeige", typeof(string), typeof(InsulintherapieUebersicht));
        public static DependencyProperty GesamttagesdosisEigenschaft = DependencyProperty.Register("Gesamttagesdosis", typeof(double), typeof(InsulintherapieUebersicht));
        /// <summary>
        /// XAML and bindings resolve this property by its registered name
        /// GesamttagesdosisAusgelesen, which matches the wrapper property below.
        /// </summary>
        public static DependencyProperty GesamttagesdosisAsugelesenEigenschaft = DependencyProperty.Register("GesamttagesdosisAusgelesen", typeof(double), typeof(InsulintherapieUebersicht));
        public static DependencyProperty GesamttagesdosisProKgEigenschaft = DependencyProperty.Register("GesamttagesdosisProKg", typeof(double), typeof(InsulintherapieUebersicht));
        public static DependencyProperty PrandialInsulinEigenschaft = DependencyProperty.Register("PrandialInsulin", typeof(double), typeof(InsulintherapieUebersicht));
        public static DependencyProperty PrandialInsulinAnteilEigenschaft = DependencyProperty.Register("PrandialInsulinAnteil", typeof(double), typeof(InsulintherapieUebersicht));
        public static DependencyProperty BasalInsulinEigenschaft = DependencyProperty.Register("BasalInsulin", typeof(double), typeof(InsulintherapieUebersicht));
        public static DependencyProperty BasalInsulinAnteilEigenschaft = DependencyProperty.Register("BasalInsulinAnteil", typeof(double), typeof(InsulintherapieUebersicht));
        /// <summary>
        /// WPF raises the callback only when the effective value actually changes. Setting 0.0 on a
        /// fresh control, which equals the default, therefore does not rebuild the injection text.
        /// Setting 0.0 after a positive dose does rebuild it and clears the hint.
        /// </summary>
        public static DependencyProperty WocheninsulinDosisEigenschaft = DependencyProperty.Register("WocheninsulinDosis", typeof(double), typeof(InsulintherapieUebersicht),
            new FrameworkPropertyMetadata(
                    0.0d,
                    new PropertyChangedCallback(beiAendernDosisWocheninsulin)));
        public static DependencyProperty GesamtkalorienEigenschaft = DependencyProperty.Register("Gesamtkalorien", typeof(double), typeof(InsulintherapieUebersicht));
        public static DependencyProperty GesamtErnaehrungEigenschaft = DependencyProperty.Register("GesamtErnaehrung", typeof(double), typeof(InsulintherapieUebersicht));
        public static DependencyProperty ErnaehrungAusgelesenEigenschaft = DependencyProperty.Register("ErnaehrungAusgelesen", typeof(double), typeof(InsulintherapieUebersicht));

        /// <summary>
        /// The wrappers only forward to GetValue and SetValue. Bindings bypass them, so per-change
        /// logic belongs in metadata callbacks like the one on WocheninsulinDosis, not in these
        /// setters.
        /// </summary>
        public string BeschriftungKeineInsulintherapie
        {
            get { return (string)GetValue(BeschriftungKeineInsulintherapieEigenschaft); }
            set { SetValue(BeschriftungKeineInsulintherapieEigenschaft, value); }
        }
        public bool WertKeineInsulintherapie
        {
            get { return (bool)GetValue(WertKeineInsulintherapieEigenschaft); }
            set { SetValue(WertKeineInsulintherapieEigenschaft, value); }
        }
        public int KontextmenueKeineInsulintherapie
        {
            get { return (int)GetValue(KontextmenueKeineInsulintherapieEigenschaft); }
            set { SetValue(KontextmenueKeineInsulintherapieEigenschaft, value); }
        }
        public AuflistungenInsulinTherapie.bisherEmpfohlen BisherEmpfohlen
        {
            get { return (AuflistungenInsulinTherapie.bisherEmpfohlen)GetValue(BisherEmpfohlenEigenschaft); }
            set { SetValue(BisherEmpfohlenEigenschaft, value); }
        }
        public string BeschriftungTherapieUebersicht
        {
            get { return (string)GetValue(BeschriftungTherapieUebersichtEigenschaft); }
            set { SetValue(BeschriftungTherapieUebersichtEigenschaft, value); }
        }
        public string AnzahlInjektionszeitpunkte
        {
            get { return (string)GetValue(AnzahlInjektionszeitpunkteEigenschaft); }
            set { SetValue(AnzahlInjektionszeitpunkteEigenschaft, value); }
        }
        public double Gesamttagesdosis
        {
            get { return (double)GetValue(GesamttagesdosisEigenschaft); }
            set { SetValue(GesamttagesdosisEigenschaft, value); }
        }
        public double GesamttagesdosisAusgelesen
        {
            get { return (double)GetValue(GesamttagesdosisAsugelesenEigenschaft); }
            set { SetValue(GesamttagesdosisAsugelesenEigenschaft, value); }
        }
        public double GesamttagesdosisProKg
        {
            get { return (double)GetValue(GesamttagesdosisProKgEigenschaft); }
            set { SetValue(GesamttagesdosisProKgEigenschaft, value); }
        }
        public double PrandialInsulin
        {
            get { return (double)GetValue(PrandialInsulinEigenschaft); }
            set { SetValue(PrandialInsulinEigenschaft, value); }
        }
        public double PrandialInsulinAnteil
        {
            get { return (double)GetValue(PrandialInsulinAnteilEigenschaft); }
            set { SetValue(PrandialInsulinAnteilEigenschaft, value); }
        }
        public double BasalInsulin
        {
            get { return (double)GetValue(BasalInsulinEigenschaft); }
            set { SetValue(BasalInsulinEigenschaft, value); }
        }
        public double BasalInsulinAnteil
        {
            get { return (double)GetValue(BasalInsulinAnteilEigenschaft); }
            set { SetValue(BasalInsulinAnteilEigenschaft, value); }
        }
        public double WocheninsulinDosis
        {
            get { return (double)GetValue(WocheninsulinDosisEigenschaft); }
            set { SetValue(WocheninsulinDosisEigenschaft, value); }
        }
        public double Gesamtkalorien
        {
            get { return (double)GetValue(GesamtkalorienEigenschaft); }
            set { SetValue(GesamtkalorienEigenschaft, value); }
        }

        public double GesamtErnaehrung
        {
            get { return (double)GetValue(GesamtErnaehrungEigenschaft); }
            set { SetValue(GesamtErnaehrungEigenschaft, value); }
        }
        public double ErnaehrungAusgelesen
        {
            get { return (double)GetValue(ErnaehrungAusgelesenEigenschaft); }
            set { SetValue(ErnaehrungAusgelesenEigenschaft, value); }
        }
        public string AnzahlInjektionenAnzeige
        {
            get { return (string)GetValue(AnzahlInjektionenAnzeigeEigenschaft); }
            set { SetValue(AnzahlInjektionenAnzeigeEigenschaft, value); }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Erstellt den Anzeigetext zu den Injektionen inkl. Hinweis auf Wocheninsulin
        /// </summary>
        private String ErstelleTextAnzeigeAnzahlInjektionen()
        {
            // Builds the text from two optional parts: it puts parentheses around whichever parts
            // are non-empty and separates them with "; " only if both are present. Example: a dose
            // of 0 leaves both parts empty and returns "", so no bare "()" is shown. A dose of 7
            // with hint text H returns "(H)".
            String temp = "";
            String textEinstichzeitpunkte = string.Empty;
            String textWocheninsulin = string.Empty;

            // The hint requires a strictly positive dose; 0 and negative values leave it out.
            if (WocheninsulinDosis > 0)
            {
                textWocheninsulin = SprachDateien.ladeZeichenKetten("wbWocheninsulinHinweisInjektion");
            }
            // Parentheses are added only when at least one part has text; otherwise the empty
            // string from initialisation is returned.
            if (!String.IsNullOrEmpty(textEinstichzeitpunkte) || !String.IsNullOrEmpty(textWocheninsulin))
            {
                temp = "(";
                temp += textEinstichzeitpunkte;
                // The separator is needed only between two present parts, so a single part never
                // ends up with a leading or trailing "; ".
                temp += (!String.IsNullOrEmpty(textEinstichzeitpunkte) && !String.IsNullOrEmpty(textWocheninsulin)) ? "; " : String.Empty;
                temp += textWocheninsulin;
                temp += ")";
            }
            return temp;
        }

        /// <summary>
        /// Adds up the counts for the four times of day, frueh, mittag, abend and spaet, in that
        /// order, starting from 0.
        /// </summary>
        private int berechneAnzahlEinstiche()
        {
            int anzahlEinstiche = 0;
            // BisherEmpfohlen is read once into a local, so all four per-time-of-day calls use the
            // same recommendation value.
            AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen = BisherEmpfohlen;
            anzahlEinstiche += this.berechneAnzahlEinsticheTageszeit(therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.frueh);
            anzahlEinstiche += this.berechneAnzahlEinsticheTageszeit(therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.mittag);
            anzahlEinstiche += this.berechneAnzahlEinsticheTageszeit(therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.abend);
            anzahlEinstiche += this.berechneAnzahlEinsticheTageszeit(therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten.spaet);

            return anzahlEinstiche;
        }

        private int berechneAnzahlEinsticheTageszeit(AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen, AuflistungenInsulinTherapie.tageszeiten tageszeit)
        {
            int anzahlEinstiche = 0;

            return anzahlEinstiche;
        }

        /// <summary>
        /// The callback must be static because its metadata is created in a static field
        /// initializer. The control whose dose changed arrives as d. The type check skips any other
        /// DependencyObject.
        /// </summary>
        private static void beiAendernDosisWocheninsulin(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // Anzeigetext zu den Injektionen neu erstellen
                if (d is InsulintherapieUebersicht)
                {
                    InsulintherapieUebersicht objektInsulintherapieUebersicht = d as InsulintherapieUebersicht;
                    // Writing through the wrapper stores the new text in the dependency property,
                    // so anything bound to AnzahlInjektionenAnzeige refreshes.
                    objektInsulintherapieUebersicht.AnzahlInjektionenAnzeige = objektInsulintherapieUebersicht.ErstelleTextAnzeigeAnzahlInjektionen();
                }
            }
            catch (Exception ex)
            {
                // Any exception, for example from loading the localized text, is passed to
                // Fehlermeldungen.meldungNormal rather than escaping into the SetValue call that
                // changed the weekly dose.
                Fehlermeldungen.meldungNormal(ex);
            }
        }
        #endregion
    }
}
