// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// die Ladeaufgaben und Prozeduren der Ausgaben, deren Regel die Aufrufer zeigen. Arztbrief
// (startearztbrief füllt die gesendeten Felddefinitionen aus tabelle.feldname, dazu die Insulintherapie,
// die Schulung nahe dem Datum und die CGM-Werte davor), die Listen der gedruckten Briefe, der
// Diabetes-Pass (Jahre, Werte je Quartal), die Zusammenfassung (Profilspalten, weitere Tabellen) und die
// Verlaufsgrafiken (startegrafiken).
// Gerechnet wird aus den abgelegten Datensätzen, in der Form, in der der Aufrufer die Antwort liest.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace dpvdatenzugriff
{
    public partial class dpvdatenzugriff
    {
        private const string TABELLEVERLAUF = "verlauf";
        private const string TABELLESTAMM = "diabetik";
        private const string TABELLEBRIEFE = "arztbrg";
        private const string FELDPATIENT = "pat_nr";
        private const string FELDDATUM = "auf_dat";

        /// <summary>
        /// Zeilen einer Seite der Zusammenfassung (ZusammenfassungElementListeListe.ANAZHLZEILENPROSEITE):
        /// so viele der neuesten Zeilen gibt eine Ausgabe, die nicht "komplett" ist
        /// </summary>
        private const int ZEILENSEITEZUSAMMENFASSUNG = 34;

        /// <summary>
        /// die weiteren Tabellen der Zusammenfassung: Prozedur → Tabelle und Spalten nach dem Datum, wie sie
        /// Zusammenfassung.ZusammenfassungWeitereFelder in dieser Reihenfolge überschreibt
        /// </summary>
        private static readonly Dictionary<string, (string tabelle, string[] spalten)> _zusammenfassungWeitere = new Dictionary<string, (string, string[])>
        {
            { "zusfasualb", ("ualbumin", new[] { "ua_konz", "ua_acr" }) },
            { "zusfasauge", ("augenbef", new[] { "aug_dia_r", "aug_dia_l" }) },
            { "zusfasrrlang", ("rrlang", new[] { "tsmean", "tdmean", "nsmean", "ndmean" }) },
            { "zusfasmessgeraet", ("schulung", new[] { "messg", "labor", "bzMessgeraetAbweichung" }) }
        };

        /// <summary>
        /// führt die Ladeaufgaben und Speicherungen der Ausgaben aus; false, wenn die Aufgabe keine davon ist
        /// </summary>
        private bool fuehreAusgabeAus(string funktion, Aufgabe aufgabe)
        {
            switch (funktion)
            {
                case "startearztbrief":
                    LCXMLERGEBNIS = erstelleAntwort(starteArztbrief(aufgabe), aufgabe.datenvertrag);
                    return true;
                case "ladeverlauf_aktuellsteinsulintherapie":
                    LCXMLERGEBNIS = erstelleAntwort(new[] { ladeAktuellsteInsulintherapie(aufgabe) }, aufgabe.datenvertrag);
                    return true;
                case "ladedatensatzumgebung":
                    LCXMLERGEBNIS = erstelleAntwort(ladeDatensatzUmgebung(aufgabe), aufgabe.datenvertrag);
                    return true;
                case "ladewertecgmsaktuell":
                    LCXMLERGEBNIS = erstelleAntwort(ladeWerteCgmsAktuell(aufgabe), aufgabe.datenvertrag);
                    return true;
                case "ladelistebriefeanzeige":
                    LCXMLERGEBNIS = erstelleAntwort(ladeBriefeAnzeige(aufgabe), aufgabe.datenvertrag);
                    return true;
                case "ladelistepatientenmitgedrucktembrief":
                    LCXMLERGEBNIS = erstelleAntwort(ladePatientenMitBrief(), aufgabe.datenvertrag);
                    return true;
                case "speicheregedrucktebriefe":
                    fuegeDatensaetzeAn(aufgabe, null);
                    return true;
                case "speichereverwandtenexternkett":
                    fuegeDatensaetzeAn(aufgabe, "verw_nr");
                    return true;
                case "startediabpass":
                    LCXMLERGEBNIS = erstelleAntwort(starteDiabetesPass(aufgabe), aufgabe.datenvertrag);
                    return true;
                case "startegrafiken":
                    LCXMLERGEBNIS = erstelleAntwort(starteGrafiken(aufgabe), aufgabe.datenvertrag);
                    return true;
                case "zusfassdaten":
                    LCXMLERGEBNIS = erstelleAntwort(ladeZusammenfassungProfil(aufgabe), aufgabe.datenvertrag);
                    return true;
                case "zusfasualb":
                case "zusfasauge":
                case "zusfasrrlang":
                case "zusfasmessgeraet":
                    LCXMLERGEBNIS = erstelleAntwort(ladeZusammenfassungWeitere(aufgabe, _zusammenfassungWeitere[funktion]), aufgabe.datenvertrag);
                    return true;
                default:
                    return false;
            }
        }

        #region Hilfen

        /// <summary>
        /// die Datensätze des Patienten in einer Tabelle des Ordners
        /// </summary>
        private static List<XElement> ladeZeilenPatient(string ordner, string tabelle, string patient)
        {
            return Tabellenablage.lade(Tabellenablage.dateiTabelle(ordner, tabelle))
                                 .Where(x => Tabellenablage.werteGleich(Tabellenablage.feld(x, FELDPATIENT), patient))
                                 .ToList();
        }

        private static DateTime? datumZeile(XElement zeile, string feld = FELDDATUM)
        {
            return Tabellenablage.leseDatum(Tabellenablage.feld(zeile, string.IsNullOrEmpty(feld) ? FELDDATUM : feld));
        }

        /// <summary>
        /// der Wert eines Ausdrucks auf dem Datensatz: ein Feldname gibt das Feld, sonst wird der
        /// FoxPro-Ausdruck berechnet (z.B. "diab_typ+'|'+dia_dat")
        /// </summary>
        private static object berechneAusdruck(XElement zeile, string ausdruck)
        {
            if (zeile == null || string.IsNullOrWhiteSpace(ausdruck))
            {
                return null;
            }

            string name = ausdruck.Trim();
            if (Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                return Tabellenablage.feld(zeile, name);
            }

            // Punktrechnung über Felder und Zahlen (z.B. der BMI "gew/gros/gros*10000"), die Filterausdruck nicht
            // liest: von links nach rechts; null, wenn ein Glied keine Zahl ist
            if (Regex.IsMatch(name, @"^[\w.]+(\s*[*/]\s*[\w.]+)+$"))
            {
                double? ergebnis = null;
                foreach (Match glied in Regex.Matches(name, @"([*/]?)\s*([\w.]+)"))
                {
                    string text = char.IsDigit(glied.Groups[2].Value[0]) ? glied.Groups[2].Value : Tabellenablage.feld(zeile, glied.Groups[2].Value);
                    if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double zahl))
                    {
                        return null;
                    }

                    ergebnis = ergebnis == null ? zahl : glied.Groups[1].Value == "*" ? ergebnis * zahl : ergebnis / zahl;
                }

                return ergebnis;
            }

            return Filterausdruck.leseWert(name)?.berechne(Tabellenablage.felder(zeile));
        }

        /// <summary>
        /// ein Wert, wie ihn die Ausgaben zeigen: ein Datum als TT.MM.JJJJ; leer, was FoxPro als EMPTY()
        /// liest (Leerzeichen, 0, .F.) oder nur aus Trennzeichen besteht
        /// </summary>
        private static string ausgabeWert(object wert)
        {
            string text;
            switch (wert)
            {
                case null:
                    return string.Empty;
                case DateTime datum:
                    return datum.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
                case double zahl:
                    text = zahl.ToString(CultureInfo.InvariantCulture);
                    break;
                case bool wahr:
                    text = wahr ? "true" : "false";
                    break;
                default:
                    text = Convert.ToString(wert, CultureInfo.InvariantCulture).Trim();
                    break;
            }

            if (Regex.IsMatch(text, @"^\d{4}-\d{2}-\d{2}(T[\d:.]+)?$"))
            {
                return Tabellenablage.leseDatum(text)?.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture) ?? string.Empty;
            }

            if ((double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double wertZahl) && wertZahl == 0)
                || text.Equals("false", StringComparison.OrdinalIgnoreCase) || !text.Any(char.IsLetterOrDigit))
            {
                return string.Empty;
            }

            return text;
        }

        /// <summary>
        /// eine Zahl in den Nachkommastellen eines Formats wie "99.9"; andere Werte und Formate bleiben
        /// </summary>
        private static string formatiere(string wert, string format)
        {
            Match muster = Regex.Match(format ?? string.Empty, @"^9+(\.(9+))?$");
            if (!muster.Success || !double.TryParse(wert, NumberStyles.Float, CultureInfo.InvariantCulture, out double zahl))
            {
                return wert;
            }

            int stellen = muster.Groups[2].Length;
            return Math.Round(zahl, stellen, MidpointRounding.AwayFromZero).ToString("F" + stellen, CultureInfo.InvariantCulture);
        }

        private static string datumIso(DateTime datum)
        {
            return datum.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }

        #endregion

        #region Arztbrief

        /// <summary>
        /// startearztbrief: füllt jede gesendete Felddefinition (optionfelddefinition) mit dem Wert von
        /// tabelle.feldname aus dem Datensatz des Patienten am Datum des Briefs (termin). Mit einem Zeitraum
        /// (datenfilter = Datum bis) kommen die Definitionen je Untersuchungstag darin, jeweils mit datum;
        /// Felder einer Tabelle ohne Untersuchungsdatum (Stammdaten) nur beim ersten Tag.
        /// </summary>
        private List<XElement> starteArztbrief(Aufgabe aufgabe)
        {
            List<XElement> ergebnis = new List<XElement>();
            List<XElement> definitionen = leseDatensaetze(LCXMLERGEBNIS);
            DateTime? von = Tabellenablage.leseDatum(aufgabe.termin);
            if (von == null || definitionen.Count == 0)
            {
                return ergebnis;
            }

            DateTime? bisFilter = Tabellenablage.leseDatum(aufgabe.datenfilter);
            DateTime bis = bisFilter > von ? bisFilter.Value : von.Value;
            string ordner = ordnerAufgabe(aufgabe);

            Dictionary<string, List<XElement>> zeilen = new Dictionary<string, List<XElement>>(StringComparer.OrdinalIgnoreCase);
            foreach (string tabelle in definitionen.Select(x => Tabellenablage.feld(x, "tabelle")?.Trim()).Where(x => !string.IsNullOrEmpty(x)))
            {
                if (!zeilen.ContainsKey(tabelle))
                {
                    zeilen[tabelle] = ladeZeilenPatient(ordner, tabelle, aufgabe.patient);
                }
            }

            bool istDatiert(string tabelle) => !string.IsNullOrEmpty(tabelle) && zeilen[tabelle].Any(x => datumZeile(x) != null);

            List<DateTime> tage = zeilen.Where(x => istDatiert(x.Key))
                                        .SelectMany(x => x.Value)
                                        .Select(x => datumZeile(x))
                                        .Where(x => x != null && x.Value.Date >= von.Value.Date && x.Value.Date <= bis.Date)
                                        .Select(x => x.Value.Date)
                                        .Distinct()
                                        .OrderBy(x => x)
                                        .ToList();
            if (bis.Date == von.Value.Date || tage.Count == 0)
            {
                tage = new List<DateTime> { von.Value.Date };
            }

            foreach (DateTime tag in tage)
            {
                foreach (XElement definition in definitionen)
                {
                    string tabelle = Tabellenablage.feld(definition, "tabelle")?.Trim();
                    bool datiert = istDatiert(tabelle);
                    if (!datiert && tag != tage[0])
                    {
                        continue;
                    }

                    XElement kopie = new XElement(definition);
                    if (!string.IsNullOrEmpty(tabelle))
                    {
                        XElement zeile = datiert
                            ? zeilen[tabelle].FirstOrDefault(x => datumZeile(x)?.Date == tag)
                            : zeilen[tabelle].FirstOrDefault();
                        Tabellenablage.setzeFeld(kopie, "wert", ausgabeWert(berechneAusdruck(zeile, Tabellenablage.feld(definition, "feldname"))));
                    }

                    Tabellenablage.setzeFeld(kopie, "datum", tag.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                    ergebnis.Add(kopie);
                }
            }

            return ergebnis;
        }

        /// <summary>
        /// ladeverlauf_aktuellsteinsulintherapie: der neueste Verlauf der Untersuchungsart datenfilter bis
        /// sonstige1 (Datum bis, sonst termin), in dem eine Insulintherapie empfohlen ist (art_emp gesetzt);
        /// ohne einen solchen ein Verlauf des Termins ohne Empfehlung, den ArztbriefBlock.ladeInsulintherapie als
        /// "keine Insulintherapie" liest; ohne Verlauf bräche dort BasisInsulinTherapie.ladeDatenInsulintherapieFuerAusgabe
        /// (verl.untersuchungsdatum) ab
        /// </summary>
        private XElement ladeAktuellsteInsulintherapie(Aufgabe aufgabe)
        {
            DateTime termin = Tabellenablage.leseDatum(aufgabe.termin) ?? DateTime.Today;
            DateTime? bis = Tabellenablage.leseDatum(aufgabe.sonstige1);
            DateTime grenze = bis > termin ? bis.Value : termin;

            XElement neuester = ladeZeilenPatient(ordnerAufgabe(aufgabe), aufgabe.tabelle.Length > 0 ? aufgabe.tabelle : TABELLEVERLAUF, aufgabe.patient)
                                .Where(x => aufgabe.datenfilter.Length == 0 || string.Equals(Tabellenablage.feld(x, "art")?.Trim(), aufgabe.datenfilter, StringComparison.OrdinalIgnoreCase))
                                .Where(x => datumZeile(x)?.Date <= grenze.Date)
                                .Where(x => ausgabeWert(Tabellenablage.feld(x, "art_emp")).Length > 0)
                                .OrderBy(x => datumZeile(x))
                                .LastOrDefault();

            // die Felder in der Reihenfolge des Datenvertrags (nach Namen)
            return neuester ?? new XElement("verlauf", new XElement(FELDDATUM, datumIso(termin.Date)), new XElement(FELDPATIENT, aufgabe.patient));
        }

        /// <summary>
        /// ladedatensatzumgebung: der Datensatz am nächsten zum Termin innerhalb von datenfilter Tagen davor
        /// oder danach (bei gleichem Abstand der frühere)
        /// </summary>
        private List<XElement> ladeDatensatzUmgebung(Aufgabe aufgabe)
        {
            DateTime? termin = Tabellenablage.leseDatum(aufgabe.termin);
            int.TryParse(aufgabe.datenfilter, out int tage);
            if (termin == null)
            {
                return new List<XElement>();
            }

            return ladeZeilenPatient(ordnerAufgabe(aufgabe), aufgabe.tabelle, aufgabe.patient)
                   .Where(x => datumZeile(x) != null && Math.Abs((datumZeile(x).Value.Date - termin.Value.Date).TotalDays) <= tage)
                   .OrderBy(x => Math.Abs((datumZeile(x).Value.Date - termin.Value.Date).TotalDays))
                   .ThenBy(x => datumZeile(x))
                   .Take(1)
                   .ToList();
        }

        /// <summary>
        /// ladewertecgmsaktuell: die CGM-Messwerte des Patienten vom Termin weniger sonstige1 Tage bis zum
        /// Termin, nach Zeitpunkt
        /// </summary>
        private List<XElement> ladeWerteCgmsAktuell(Aufgabe aufgabe)
        {
            DateTime? termin = Tabellenablage.leseDatum(aufgabe.termin);
            int.TryParse(aufgabe.sonstige1, out int tage);
            if (termin == null)
            {
                return new List<XElement>();
            }

            DateTime? tagMesswert(XElement x) => datumZeile(x, "datum") ?? datumZeile(x);
            return ladeZeilenPatient(ordnerAufgabe(aufgabe), aufgabe.tabelle, aufgabe.patient)
                   .Where(x => tagMesswert(x)?.Date >= termin.Value.Date.AddDays(-tage) && tagMesswert(x)?.Date <= termin.Value.Date)
                   .OrderBy(x => tagMesswert(x))
                   .ThenBy(x => Tabellenablage.feld(x, "uhrzeit") ?? string.Empty, StringComparer.Ordinal)
                   .ToList();
        }

        #endregion

        #region Gedruckte Briefe

        /// <summary>
        /// ladeListeBriefeAnzeige: die gedruckten Briefe des Patienten, jeder mit der Art (art) des
        /// Verlaufs an seinem Untersuchungsdatum; ohne Verlauf fehlt sie (der Datenvertrag kennt für
        /// "keine" keinen Wert)
        /// </summary>
        private List<XElement> ladeBriefeAnzeige(Aufgabe aufgabe)
        {
            string ordner = ordnerAufgabe(aufgabe);
            List<XElement> verlauf = ladeZeilenPatient(ordner, TABELLEVERLAUF, aufgabe.patient);
            List<XElement> briefe = new List<XElement>();
            foreach (XElement brief in ladeZeilenPatient(ordner, aufgabe.tabelle.Length > 0 ? aufgabe.tabelle : TABELLEBRIEFE, aufgabe.patient))
            {
                DateTime? datum = datumZeile(brief);
                string art = verlauf.Where(x => datum != null && datumZeile(x)?.Date == datum.Value.Date)
                                    .Select(x => Tabellenablage.feld(x, "art")?.Trim())
                                    .FirstOrDefault(x => !string.IsNullOrEmpty(x));
                XElement kopie = new XElement(brief);
                kopie.Elements().Where(x => x.Name.LocalName == "art").Remove();
                if (art != null)
                {
                    kopie.Add(new XElement("art", art));
                }

                briefe.Add(kopie);
            }

            return briefe;
        }

        /// <summary>
        /// ladeListePatientenMitGedrucktemBrief: die Stammdaten der Patienten mit mindestens einem gedruckten Brief
        /// </summary>
        private List<XElement> ladePatientenMitBrief()
        {
            List<string> nummern = Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, TABELLEBRIEFE))
                                                 .Select(x => Tabellenablage.feld(x, FELDPATIENT))
                                                 .Where(x => !string.IsNullOrEmpty(x))
                                                 .ToList();
            return Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, TABELLESTAMM))
                                 .Where(x => nummern.Any(n => Tabellenablage.werteGleich(n, Tabellenablage.feld(x, FELDPATIENT))))
                                 .ToList();
        }

        /// <summary>
        /// arztbrief/ladezuletztverwendeteBriefVersion: die Ausgabeart (ziel) des zuletzt gedruckten Briefs
        /// </summary>
        private string ladeZuletztVerwendeteBriefVersion()
        {
            XElement letzter = Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, TABELLEBRIEFE))
                                             .OrderBy(x => Tabellenablage.leseDatum(Tabellenablage.feld(x, "termin")))
                                             .LastOrDefault();
            return letzter == null ? string.Empty : (Tabellenablage.feld(letzter, "ziel") ?? string.Empty).Trim();
        }

        /// <summary>
        /// Speichern ohne Schlüssel (gedruckte Briefe, Zuordnungen externer Verwandter): die gesendeten
        /// Datensätze kommen zur Tabelle hinzu; mit einem Schlüsselfeld ersetzen sie die Zeilen mit dessen Werten
        /// </summary>
        private void fuegeDatensaetzeAn(Aufgabe aufgabe, string schluesselfeld)
        {
            List<XElement> neue = leseDatensaetze(LCXMLERGEBNIS);
            string datei = dateiAufgabe(aufgabe);
            lock (Tabellenablage.Sperre)
            {
                List<XElement> bestand = Tabellenablage.lade(datei);
                if (schluesselfeld != null)
                {
                    List<string> schluessel = neue.Select(x => Tabellenablage.feld(x, schluesselfeld)).Where(x => !string.IsNullOrEmpty(x)).ToList();
                    bestand.RemoveAll(x => schluessel.Any(s => Tabellenablage.werteGleich(s, Tabellenablage.feld(x, schluesselfeld))));
                }

                bestand.AddRange(neue);
                Tabellenablage.speichere(datei, bestand);
            }
        }

        #endregion

        #region Diabetes-Pass

        /// <summary>
        /// diabetespass/zeitraumpass: die Jahre der Untersuchungen des Patienten, mit "|" verbunden; "|" ohne eine
        /// </summary>
        private string ladeZeitraumPass(string patient)
        {
            List<int> jahre = ladeZeilenPatient(_datenordner, TABELLEVERLAUF, patient)
                              .Select(x => datumZeile(x)?.Year)
                              .Where(x => x != null)
                              .Select(x => x.Value)
                              .Distinct()
                              .OrderBy(x => x)
                              .ToList();
            return jahre.Count == 0 ? "|" : string.Join("|", jahre);
        }

        /// <summary>
        /// startediabpass: je Quartal des Jahres (filterjahr) ein Wert je gesendetem Passfeld (optionPassFelder):
        /// der neueste Wert von tabelle1.feld1, dessen Datensatz kriterium1 erfüllt, im Zeitraum des Felds
        /// (Quartal, Jahr, bei alle2jahre/alle1bis2Jahre auch das Vorjahr); ebenso wert2 aus tabelle2.feld2
        /// </summary>
        private List<XElement> starteDiabetesPass(Aufgabe aufgabe)
        {
            List<XElement> werte = new List<XElement>();
            List<XElement> felder = leseDatensaetze(LCXMLERGEBNIS);
            string ordner = ordnerAufgabe(aufgabe);
            int jahr = aufgabe.filterjahr > 0 ? aufgabe.filterjahr : DateTime.Today.Year;
            Dictionary<string, List<XElement>> zeilen = new Dictionary<string, List<XElement>>(StringComparer.OrdinalIgnoreCase);
            List<XElement> zeilenTabelle(string tabelle)
            {
                if (!zeilen.TryGetValue(tabelle, out List<XElement> liste))
                {
                    liste = zeilen[tabelle] = ladeZeilenPatient(ordner, tabelle, aufgabe.patient);
                }

                return liste;
            }

            for (int quartal = 1; quartal <= 4; quartal++)
            {
                foreach (XElement feld in felder)
                {
                    string wert(string name) => (Tabellenablage.feld(feld, name) ?? string.Empty).Trim();
                    string zeitraum = wert("zeitraum");
                    DateTime von = zeitraum == "quartal" ? new DateTime(jahr, 3 * quartal - 2, 1)
                                 : zeitraum == "jahr" ? new DateTime(jahr, 1, 1)
                                 : new DateTime(jahr - 1, 1, 1);
                    DateTime bis = zeitraum == "quartal" ? von.AddMonths(3).AddDays(-1) : new DateTime(jahr, 12, 31);

                    (XElement zeile, string text) suche(string tabelle, string ausdruck, string kriterium, string feldDatum)
                    {
                        if (tabelle.Length == 0 || ausdruck.Length == 0)
                        {
                            return (null, string.Empty);
                        }

                        Filterausdruck bedingung = Filterausdruck.lese(kriterium);
                        return zeilenTabelle(tabelle)
                               .Where(x => datumZeile(x, feldDatum)?.Date >= von && datumZeile(x, feldDatum)?.Date <= bis)
                               .Where(x => bedingung == null || bedingung.erfuellt(Tabellenablage.felder(x)))
                               .Select(x => (zeile: x, text: ausgabeWert(berechneAusdruck(x, ausdruck))))
                               .Where(x => x.text.Length > 0)
                               .OrderBy(x => datumZeile(x.zeile, feldDatum))
                               .LastOrDefault();
                    }

                    var fund = suche(wert("tabelle1"), wert("feld1"), wert("kriterium1"), wert("datfeld1"));
                    bool mitWert2 = wert("feld2").Length > 0;
                    var fund2 = mitWert2
                        ? suche(wert("tabelle2").Length > 0 ? wert("tabelle2") : wert("tabelle1"), wert("feld2"), wert("kriterium2"), wert("datfeld2").Length > 0 ? wert("datfeld2") : wert("datfeld1"))
                        : (null, string.Empty);
                    bool gefunden = fund.zeile != null || fund2.zeile != null;
                    DateTime? datumFund = fund.zeile != null ? datumZeile(fund.zeile, wert("datfeld1")) : null;

                    // die Elemente in der Reihenfolge, in der der Datenvertrag diabpasswert sie liest (nach Namen)
                    werte.Add(new XElement("diabpasswert",
                                           new XElement("abstandoben", wert("abstandoben")),
                                           new XElement("anzzeitr", wert("anzzeitr").Length > 0 ? wert("anzzeitr") : "false"),
                                           new XElement("default", gefunden ? wert("default") : string.Empty),
                                           new XElement("einheitdb", gefunden ? wert("einheit") : string.Empty),
                                           new XElement("einheitwb", gefunden ? wert("einheitbez") : string.Empty),
                                           new XElement("feld2da", fund2.zeile != null ? "true" : "false"),
                                           new XElement("istlabor", wert("labfelder").Length > 0 ? "true" : "false"),
                                           new XElement("jahrwert", zeitraum.StartsWith("alle") && datumFund != null ? datumFund.Value.Year : 0),
                                           new XElement("monatjahr", zeitraum == "jahr" && datumFund != null ? datumFund.Value.Month : 0),
                                           new XElement("quartal", quartal),
                                           new XElement("reihfolg", wert("reihpass").Length > 0 ? wert("reihpass") : "0"),
                                           new XElement("wert", fund.text),
                                           new XElement("wert2", fund2.text),
                                           new XElement("zeitraum", zeitraum)));
                }
            }

            return werte;
        }

        #endregion

        #region Verlaufsgrafiken

        /// <summary>
        /// startegrafiken (GrafikElement.ladeDaten): je Datensatz des Patienten in der Tabelle, der datenfilter erfüllt, nach
        /// Datum ein Punkt mit dem Wert von sonstige1 (a_feld), sonstige2 (foben), sonstige3 (funten), sonstige4 (referenz)
        /// und sonstige5 (zusatz); ein leerer Ausdruck oder Wert bleibt aus, die Zahlen liest GrafikElement dann als 0
        /// </summary>
        private List<XElement> starteGrafiken(Aufgabe aufgabe)
        {
            string[] ausdruecke = { aufgabe.sonstige1, aufgabe.sonstige2, wertAufgabe("sonstige3"), wertAufgabe("sonstige4"), wertAufgabe("sonstige5") };
            string[] spalten = { "a_feld", "foben", "funten", "referenz", "zusatz" };
            Filterausdruck bedingung = Filterausdruck.lese(aufgabe.datenfilter);
            return ladeZeilenPatient(ordnerAufgabe(aufgabe), aufgabe.tabelle, aufgabe.patient)
                   .Where(x => datumZeile(x) != null && (bedingung == null || bedingung.erfuellt(Tabellenablage.felder(x))))
                   .OrderBy(x => datumZeile(x))
                   .Select(zeile =>
                   {
                       // die Felder in der Reihenfolge des Datenvertrags vfpgrafik (nach Namen)
                       List<XElement> werte = spalten.Select((spalte, i) => new XElement(spalte, Convert.ToString(berechneAusdruck(zeile, ausdruecke[i]), CultureInfo.InvariantCulture)?.Trim()))
                                                     .Where(x => x.Value.Length > 0)
                                                     .ToList();
                       werte.Insert(werte.Count(x => x.Name.LocalName == "a_feld"), new XElement(FELDDATUM, datumIso(datumZeile(zeile).Value)));
                       return new XElement("vfpgrafik", werte);
                   })
                   .ToList();
        }

        #endregion

        #region Zusammenfassung

        /// <summary>
        /// die Datensätze, die eine Zusammenfassung zeigt, nach Datum: "komplett" alle, sonst die neuesten einer Seite
        /// </summary>
        private static List<XElement> waehleZeilenZusammenfassung(IEnumerable<XElement> zeilen, string artAusgabe)
        {
            List<XElement> sortiert = zeilen.Where(x => datumZeile(x) != null).OrderBy(x => datumZeile(x)).ToList();
            if (!artAusgabe.Equals("komplett", StringComparison.OrdinalIgnoreCase) && sortiert.Count > ZEILENSEITEZUSAMMENFASSUNG)
            {
                sortiert = sortiert.Skip(sortiert.Count - ZEILENSEITEZUSAMMENFASSUNG).ToList();
            }

            return sortiert;
        }

        /// <summary>
        /// zusfassdaten: je Verlauf des Patienten (Alias zusverl) eine Zeile mit den Werten der Ausdrücke aus
        /// sonstige1 (mit "§" getrennt) in den Formaten aus sonstige2; kriterium ist die Art der Ausgabe
        /// </summary>
        private List<XElement> ladeZusammenfassungProfil(Aufgabe aufgabe)
        {
            string[] ausdruecke = aufgabe.sonstige1.Split('§');
            string[] formate = aufgabe.sonstige2.Split('§');
            return waehleZeilenZusammenfassung(ladeZeilenPatient(ordnerAufgabe(aufgabe), TABELLEVERLAUF, aufgabe.patient), aufgabe.kriterium)
                   .Select(zeile => new XElement("zusfasele",
                                                 ausdruecke.Select((ausdruck, i) => new XElement("feld" + i,
                                                     formatiere(ausgabeWert(berechneAusdruck(zeile, ausdruck)), i < formate.Length ? formate[i] : string.Empty)))))
                   .ToList();
        }

        /// <summary>
        /// zusfasualb, zusfasauge, zusfasrrlang, zusfasmessgeraet: je Datensatz der Tabelle mit einem Wert eine
        /// Zeile aus dem Datum und den Spalten; die Abweichung des Messgeräts wie
        /// BlutzuckerMessgeraet.berechneAbweichung (Prozent vom Laborwert, eine Stelle, nur wenn beide über 0)
        /// </summary>
        private List<XElement> ladeZusammenfassungWeitere(Aufgabe aufgabe, (string tabelle, string[] spalten) weitere)
        {
            List<XElement> ergebnis = new List<XElement>();
            foreach (XElement zeile in waehleZeilenZusammenfassung(ladeZeilenPatient(ordnerAufgabe(aufgabe), weitere.tabelle, aufgabe.patient), aufgabe.kriterium))
            {
                List<XElement> spalten = weitere.spalten.Select(x => new XElement(x, ausgabeWert(Tabellenablage.feld(zeile, x)))).ToList();
                XElement abweichung = spalten.FirstOrDefault(x => x.Name.LocalName == "bzMessgeraetAbweichung");
                if (abweichung != null
                    && double.TryParse(Tabellenablage.feld(zeile, "messg"), NumberStyles.Float, CultureInfo.InvariantCulture, out double messwert)
                    && double.TryParse(Tabellenablage.feld(zeile, "labor"), NumberStyles.Float, CultureInfo.InvariantCulture, out double labor)
                    && messwert > 0 && labor > 0)
                {
                    abweichung.Value = Math.Round((messwert - labor) / labor * 100, 1).ToString(CultureInfo.InvariantCulture);
                }

                if (spalten.Any(x => x.Value.Length > 0))
                {
                    ergebnis.Add(new XElement("zusammenfassung", new XElement(FELDDATUM, ausgabeWert(datumZeile(zeile))), spalten));
                }
            }

            return ergebnis;
        }

        #endregion
    }
}
