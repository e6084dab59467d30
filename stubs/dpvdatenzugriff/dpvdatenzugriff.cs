// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM-Server
// "DPVVfp Com+ Anwendung", CLSID 00265E33-9CFC-4CA6-BD98-63C4E37F661C), die nicht im Repo liegt
// und nicht zu haben ist. Nachgebaut sind die Glieder, die der Server aufruft, mit der Arbeit,
// die aus den Aufrufern hervorgeht: Datensätze je Tabelle im Datenordner der Signatur ablegen,
// laden, löschen, sperren, IDs vergeben, den Datenordner sichern. Die VARIANT-Ergebnisse der
// COM-Schnittstelle sind als dynamic nachgebildet, wo die Aufrufer ein Ergebnis als bool und als
// string lesen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace dpvdatenzugriff
{
    [Guid("00265E33-9CFC-4CA6-BD98-63C4E37F661C")]
    public partial class dpvdatenzugriff
    {
        /// <summary>
        /// Antwort einer Ladeaufgabe, die nichts findet
        /// </summary>
        private const string ANTWORTLEER = "<VFPData />";

        /// <summary>
        /// Zähler für HoleNeueID, als eigene Tabelle im Datenordner der Signatur
        /// </summary>
        private const string TABELLEIDZAEHLER = @"system\idzaehler";

        /// <summary>
        /// Ladeprozeduren, deren Regel in der Komponente selbst liegt (Auswertungen); sie antworten mit
        /// "nichts gefunden"
        /// </summary>
        private static readonly HashSet<string> _prozedurenEigeneRegel = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "watchdogpruefung", "watchdogpruefung_alle"
        };

        /// <summary>
        /// Sperren aller Sitzungen: Schlüssel (Ordner|Tabelle|Feld|ID) → Sitzung und Sperrdatensatz
        /// </summary>
        private static readonly Dictionary<string, KeyValuePair<Guid, XElement>> _sperren = new Dictionary<string, KeyValuePair<Guid, XElement>>();

        private readonly Guid _sitzung = Guid.NewGuid();
        private string _datenwurzel = string.Empty;
        private string _datenordner = string.Empty;

        #region Eigenschaften der COM-Schnittstelle

        public string LCXMLAUFGABEN { get; set; } = string.Empty;

        public string LCXMLERGEBNIS { get; set; } = string.Empty;

        public bool LCERGEBNIS { get; set; }

        public string LCSPERRTABELLE { get; set; } = string.Empty;

        public string LCSPERRFELDBEZ { get; set; } = string.Empty;

        public string LCSORTFELD { get; set; } = string.Empty;

        public int LNSPERRID { get; set; }

        public bool LCANONYM { get; set; }

        public string LCSPRACHE { get; set; } = string.Empty;

        public string LCSICHERUNGSDATEI { get; set; } = string.Empty;

        public object LCSIGNATUR { get; set; }

        #endregion

        #region Sitzung

        public void StarteComServer()
        {
        }

        /// <summary>
        /// beendet die Sitzung: ihre Sperren werden frei
        /// </summary>
        public void BeendeComServer()
        {
            lock (_sperren)
            {
                foreach (string schluessel in _sperren.Where(x => x.Value.Key == _sitzung).Select(x => x.Key).ToList())
                {
                    _sperren.Remove(schluessel);
                }
            }
        }

        /// <summary>
        /// wählt den Datenordner der Signatur (datenPfad\ordnerSignatur)
        /// </summary>
        public void setzesignaturpfad(string datenPfad, string ordnerSignatur)
        {
            _datenwurzel = Tabellenablage.pfad(datenPfad);
            _datenordner = string.IsNullOrEmpty(ordnerSignatur) ? _datenwurzel : Path.Combine(_datenwurzel, Tabellenablage.pfad(ordnerSignatur));
            legeDatenordnerAn(_datenordner);
        }

        #endregion

        #region Datenzugriff

        /// <summary>
        /// führt die Aufgabe aus LCXMLAUFGABEN aus; Ladeergebnisse stehen danach in LCXMLERGEBNIS
        /// </summary>
        public void zugriffvfp()
        {
            Aufgabe aufgabe = Aufgabe.lese(LCXMLAUFGABEN);
            ergaenzeTabelle(aufgabe);
            if (Regex.IsMatch(aufgabe.kriterium + " " + aufgabe.datenfilter, @"\bv\.", RegexOptions.IgnoreCase)
                && !aufgabe.tabelle.Equals(TABELLEVERLAUF, StringComparison.OrdinalIgnoreCase))
            {
                aufgabe.besuche = ladeZeilenPatient(ordnerAufgabe(aufgabe), TABELLEVERLAUF, aufgabe.patient);
            }
            string funktion = aufgabe.vfpFunktion.ToLowerInvariant();
            if (fuehreAusgabeAus(funktion, aufgabe))
            {
                return;
            }

            if (fuehreLadungOhneTabelleAus(funktion, aufgabe))
            {
                return;
            }

            if (fuehreAufgabeOhneTabelleAus(funktion, aufgabe))
            {
                return;
            }

            switch (funktion)
            {
                case "speicherezuordnung":
                    speichereZuordnung(aufgabe);
                    return;
                case "importspeicherearztkett":
                    speichereZuordnungImport(aufgabe);
                    return;
                case "ladearztbriefempfaengerliste":
                    LCXMLERGEBNIS = erstelleAntwort(ladeArztbriefempfaenger(aufgabe), aufgabe.datenvertrag);
                    return;
                case "pruefedatensatzvorhanden":
                    LCERGEBNIS = ladeDatensaetze(aufgabe, true).Any();
                    LCXMLERGEBNIS = LCERGEBNIS ? bool.TrueString : bool.FalseString;
                    return;
                case "datensatzsperren":
                    LCERGEBNIS = sperreDatensatz(aufgabe, true);
                    return;
                case "pruefesperrung":
                    LCERGEBNIS = sperreDatensatz(aufgabe, false);
                    return;
                case "datensatzentsperren":
                    LCERGEBNIS = entsperreDatensatz(aufgabe);
                    return;
                case "ladesperrung":
                    LCXMLERGEBNIS = erstelleAntwort(ladeSperren(aufgabe), aufgabe.datenvertrag);
                    return;
                case "ladeaktuellstesdatum":
                    DateTime? aktuellstes = ladeBisTermin(aufgabe).Select(x => Tabellenablage.leseDatum(Tabellenablage.feld(x, aufgabe.feldDatum))).Max();
                    LCXMLERGEBNIS = aktuellstes?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? string.Empty;
                    return;
                case "ladeverlauf_aktuellsterdatensatz":
                    XElement letzter = ladeBisTermin(aufgabe).OrderBy(x => Tabellenablage.leseDatum(Tabellenablage.feld(x, aufgabe.feldDatum))).LastOrDefault();
                    LCXMLERGEBNIS = erstelleAntwort(letzter == null ? new XElement[0] : new[] { letzter }, aufgabe.datenvertrag);
                    return;
                case "ladekliniken":
                    LCXMLERGEBNIS = erstelleAntwort(ladeKliniken(aufgabe), aufgabe.datenvertrag);
                    return;
                case "aendereuntersuchungsdatum":
                case "aendereuntersuchungsdatumdatenkorrektur":
                    aendereDatum(aufgabe);
                    return;
                case "ladeeinzelwert" when ladeMaximum(aufgabe, out XElement maximum):
                    LCXMLERGEBNIS = erstelleAntwort(new[] { maximum }, aufgabe.datenvertrag);
                    return;
                case "ladeeinzelwert":
                    LCXMLERGEBNIS = erstelleAntwort(ladeDatensaetze(aufgabe, true).Select(x => new XElement("vfpeinzelwert",
                                                                                                            new XElement("wert", Tabellenablage.feld(x, aufgabe.sonstige1) ?? string.Empty),
                                                                                                            new XElement("wert2", Tabellenablage.feld(x, aufgabe.sonstige2) ?? string.Empty))),
                                                    aufgabe.datenvertrag);
                    return;
                case "loeschepatient":
                    loeschePatient(aufgabe);
                    return;
                case "speicherecgmmesswert":
                    speichereCGMMesswerte(aufgabe);
                    return;
            }

            if (_prozedurenEigeneRegel.Contains(funktion) || aufgabe.tabelle.Length == 0)
            {
                // eine Aufgabe ohne Tabelle, die hier nicht bekannt ist, findet nichts und schreibt und löscht nichts
                LCXMLERGEBNIS = ANTWORTLEER;
            }
            else if (funktion.StartsWith("speich") || funktion.StartsWith("importspeich"))
            {
                speichereDatensaetze(aufgabe);
            }
            else if (funktion.StartsWith("loesche") || funktion == "datensatzloeschen")
            {
                loescheDatensaetze(aufgabe);
            }
            else
            {
                List<XElement> datensaetze = ladeDatensaetze(aufgabe, true);
                if (datensaetze.Count == 0 && funktion == "ladeverlauf")
                {
                    // Verlauf.ladeDatensatzBestehendEingabe liest für einen neuen, noch nicht gespeicherten Termin (datenInDatenbank
                    // false) einen Datensatz: der leere Verlauf des Patienten an diesem Tag, die Art setzt bereiteBearbeitungVor
                    DateTime? tag = Tabellenablage.leseDatum(aufgabe.termin);
                    datensaetze.Add(new XElement(TABELLEVERLAUF, new XElement(aufgabe.feldDatum, tag?.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)),
                                                 new XElement(aufgabe.feldId, aufgabe.patient)));
                }

                LCXMLERGEBNIS = erstelleAntwort(datensaetze, aufgabe.datenvertrag);
            }
        }

        /// <summary>
        /// der Ordner der Tabellen einer Aufgabe: ein mitgegebenes Verzeichnis (z.B. Importdaten), sonst der Datenordner der Signatur
        /// </summary>
        private string ordnerAufgabe(Aufgabe aufgabe)
        {
            return ordnerVerzeichnis(aufgabe.verzeichnis);
        }

        /// <summary>
        /// ein Verzeichnis absolut oder relativ zum Datenordner der Signatur (import\, patiententransfer\&lt;Ordner&gt;\); leer: der Datenordner
        /// </summary>
        private string ordnerVerzeichnis(string verzeichnis)
        {
            string pfad = Tabellenablage.pfad((verzeichnis ?? string.Empty).Trim());
            return pfad.Length > 0 ? Path.Combine(_datenordner, pfad) : _datenordner;
        }

        private string dateiAufgabe(Aufgabe aufgabe)
        {
            return Tabellenablage.dateiTabelle(ordnerAufgabe(aufgabe), aufgabe.tabelle);
        }

        /// <summary>
        /// ob der Datensatz zum Schlüssel der Aufgabe gehört (Schlüsselfeld = patient, Datumsfeld = termin)
        /// </summary>
        private static bool passtSchluessel(XElement datensatz, Aufgabe aufgabe, bool mitTermin)
        {
            if (aufgabe.hatId)
            {
                string id = Tabellenablage.feld(datensatz, aufgabe.feldId);
                if (id == null || !Tabellenablage.werteGleich(id, aufgabe.patient))
                {
                    return false;
                }
            }

            if (mitTermin && aufgabe.termin.Length > 0)
            {
                string datum = Tabellenablage.feld(datensatz, aufgabe.feldDatum);
                if (datum == null || !Tabellenablage.datumGleich(datum, aufgabe.termin))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ob der Datensatz die Bedingungen kriterium, datenfilter und filterjahr erfüllt; eine Bedingung, die nicht
        /// ausgewertet werden kann, filtert beim Laden nicht und trifft beim Ändern (aendern: Löschen, Speichern) nichts.
        /// Der Alias v. meint den Verlauf des Patienten am Untersuchungstag des Datensatzes (aufgabe.besuche): die
        /// Bedingung gilt, wenn sie mit einem Verlauf des Tages erfüllt ist
        /// </summary>
        private static bool passtBedingungen(XElement datensatz, Aufgabe aufgabe, bool aendern = false)
        {
            List<Dictionary<string, string>> varianten = felderMitBesuch(datensatz, aufgabe);
            foreach (string bedingung in new[] { aufgabe.kriterium, aufgabe.datenfilter }.Where(x => !string.IsNullOrWhiteSpace(x)))
            {
                if (!varianten.Any(felder => Filterausdruck.lese(bedingung)?.pruefe(felder) ?? !aendern))
                {
                    return false;
                }
            }

            if (aufgabe.filterjahr > 0)
            {
                DateTime? datum = Tabellenablage.leseDatum(Tabellenablage.feld(datensatz, aufgabe.feldDatum));
                if (datum == null || datum.Value.Year != aufgabe.filterjahr)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// die Felder des Datensatzes; mit den Verläufen des Patienten (aufgabe.besuche) je Verlauf an seinem Untersuchungstag
        /// (auf_dat) einmal, dazu dessen Felder mit dem Alias v. (VmDatenblatt.ladeTermineUntermaske: "v.art=='A'")
        /// </summary>
        private static List<Dictionary<string, string>> felderMitBesuch(XElement datensatz, Aufgabe aufgabe)
        {
            Dictionary<string, string> felder = Tabellenablage.felder(datensatz);
            DateTime? tag = datumZeile(datensatz);
            List<Dictionary<string, string>> varianten = (aufgabe.besuche ?? new List<XElement>())
                .Where(x => tag != null && datumZeile(x)?.Date == tag.Value.Date)
                .Select(besuch =>
                {
                    Dictionary<string, string> mitBesuch = new Dictionary<string, string>(felder, StringComparer.OrdinalIgnoreCase);
                    foreach (XElement feld in besuch.Elements())
                    {
                        mitBesuch["v." + feld.Name.LocalName] = feld.Value;
                    }

                    return mitBesuch;
                })
                .ToList();
            return varianten.Count > 0 ? varianten : new List<Dictionary<string, string>> { felder };
        }

        private List<XElement> ladeDatensaetze(Aufgabe aufgabe, bool mitTermin)
        {
            IEnumerable<XElement> treffer = Tabellenablage.lade(dateiAufgabe(aufgabe))
                                                          .Where(x => passtSchluessel(x, aufgabe, mitTermin) && passtBedingungen(x, aufgabe));
            // Termine kommen nach ihrem Datum geordnet
            string sortfeld = aufgabe.sortfeld.Length == 0 && aufgabe.vfpFunktion.Equals("ladeTermine", StringComparison.OrdinalIgnoreCase)
                ? aufgabe.feldDatum
                : aufgabe.sortfeld;
            return sortiere(treffer, sortfeld).ToList();
        }

        /// <summary>
        /// die Datensätze des Patienten bis zum Termin (für "aktuellstes Datum/Datensatz")
        /// </summary>
        private List<XElement> ladeBisTermin(Aufgabe aufgabe)
        {
            DateTime? grenze = Tabellenablage.leseDatum(aufgabe.termin);
            return ladeDatensaetze(aufgabe, false)
                   .Where(x =>
                   {
                       DateTime? datum = Tabellenablage.leseDatum(Tabellenablage.feld(x, aufgabe.feldDatum));
                       return datum != null && (grenze == null || datum.Value <= grenze.Value);
                   })
                   .ToList();
        }

        /// <summary>
        /// ladeeinzelwert mit dem Ausdruck max(feld) in sonstige1 (AufrufNachfrageExportBenchmarkingBasis): eine Zeile mit dem
        /// größten Wert des Feldes unter den Datensätzen der Aufgabe, ohne Wert (null), wenn es keinen gibt; false, wenn sonstige1 ein Feldname ist
        /// </summary>
        private bool ladeMaximum(Aufgabe aufgabe, out XElement maximum)
        {
            Match ausdruck = Regex.Match(aufgabe.sonstige1, @"^max\((\w+)\)$", RegexOptions.IgnoreCase);
            maximum = null;
            if (!ausdruck.Success)
            {
                return false;
            }

            string feld = ausdruck.Groups[1].Value;
            string wert = sortiere(ladeDatensaetze(aufgabe, true).Where(x => !string.IsNullOrWhiteSpace(Tabellenablage.feld(x, feld))), feld)
                          .Select(x => Tabellenablage.feld(x, feld))
                          .LastOrDefault();
            maximum = new XElement("vfpeinzelwert", wert == null ? null : new XElement("wert", wert));
            return true;
        }

        private static IEnumerable<XElement> sortiere(IEnumerable<XElement> datensaetze, string sortfeld)
        {
            if (string.IsNullOrWhiteSpace(sortfeld))
            {
                return datensaetze;
            }

            string[] teile = sortfeld.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            string feld = teile[0];
            bool absteigend = teile.Skip(1).Any(x => x.StartsWith("desc", StringComparison.OrdinalIgnoreCase));
            List<XElement> liste = datensaetze.ToList();
            liste.Sort((a, b) => Tabellenablage.vergleicheWerte(Tabellenablage.feld(a, feld) ?? string.Empty, Tabellenablage.feld(b, feld) ?? string.Empty));
            if (absteigend)
            {
                liste.Reverse();
            }

            return liste;
        }

        /// <summary>
        /// schreibt die Datensätze als VFPData; jeder Datensatz heißt wie der Datenvertrag der Aufgabe
        /// </summary>
        private static string erstelleAntwort(IEnumerable<XElement> datensaetze, string datenvertrag)
        {
            XElement wurzel = new XElement("VFPData", new XAttribute(XNamespace.Xmlns + "i", Tabellenablage.NAMENSRAUMINSTANZ.NamespaceName));
            foreach (XElement datensatz in datensaetze)
            {
                XElement kopie = new XElement(datensatz);
                leereNieGesetzteFelder(kopie);
                if (!string.IsNullOrEmpty(datenvertrag))
                {
                    kopie.Name = datenvertrag;
                }

                wurzel.Add(kopie);
            }

            return wurzel.ToString(SaveOptions.DisableFormatting);
        }

        private static List<XElement> leseDatensaetze(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml))
            {
                return new List<XElement>();
            }

            return XDocument.Parse(xml).Root.Elements().ToList();
        }

        /// <summary>
        /// legt die Datensätze aus LCXMLERGEBNIS unter ihrem Schlüssel ab und ersetzt dort frühere, die die
        /// Bedingungen erfüllen (datenfilter "A": die des ambulanten Termins); ohne Schlüssel (kein Patient/ID,
        /// kein Termin) und ohne Bedingung ist die Tabelle danach das Gesendete.
        /// Ersetzt ein Datensatz genau einen bisherigen, behält er dessen Felder, die er nicht mitbringt:
        /// mehrere Datenklassen teilen sich eine Zeile (verlauf: Verlauf, Ernaehrung, BlutdruckSelbstmessung …)
        /// </summary>
        private void speichereDatensaetze(Aufgabe aufgabe)
        {
            List<XElement> neue = leseDatensaetze(LCXMLERGEBNIS);
            string datei = dateiAufgabe(aufgabe);
            bool mitSchluessel = aufgabe.hatId || aufgabe.termin.Length > 0;
            lock (Tabellenablage.Sperre)
            {
                List<XElement> bestand = Tabellenablage.lade(datei);
                if (mitSchluessel)
                {
                    List<XElement> bisher = bestand.Where(x => passtSchluessel(x, aufgabe, true) && passtBedingungen(x, aufgabe, true)).ToList();
                    if (neue.Count == 1 && bisher.Count == 1)
                    {
                        neue[0] = ergaenzeFelder(bisher[0], neue[0]);
                    }

                    protokolliereAenderungen(aufgabe, bisher, neue);

                    bestand.RemoveAll(x => bisher.Contains(x));
                }
                else
                {
                    bestand.RemoveAll(x => passtBedingungen(x, aufgabe, true));
                }

                bestand.AddRange(neue);
                Tabellenablage.speichere(datei, bestand);
            }
        }

        /// <summary>
        /// die Felder des bisherigen Datensatzes mit den Werten des neuen; Felder, die nur der neue hat, stehen
        /// hinter seinem vorigen Feld, so behält jede Datenklasse die Reihenfolge ihrer Felder
        /// </summary>
        private static XElement ergaenzeFelder(XElement bisher, XElement neu)
        {
            XElement ergebnis = new XElement(neu.Name, neu.Attributes(), bisher.Elements().Select(x => new XElement(x)));
            XElement voriges = null;
            foreach (XElement feld in neu.Elements())
            {
                XElement vorhanden = ergebnis.Element(feld.Name);
                if (vorhanden != null)
                {
                    vorhanden.ReplaceWith(new XElement(feld));
                    voriges = ergebnis.Element(feld.Name);
                }
                else if (voriges == null)
                {
                    ergebnis.AddFirst(new XElement(feld));
                    voriges = ergebnis.Elements().First();
                }
                else
                {
                    voriges.AddAfterSelf(new XElement(feld));
                    voriges = (XElement)voriges.NextNode;
                }
            }

            return ergebnis;
        }

        /// <summary>
        /// entfernt die Datensätze mit dem Schlüssel der Aufgabe, die die Bedingungen erfüllen
        /// </summary>
        private void loescheDatensaetze(Aufgabe aufgabe)
        {
            if (!aufgabe.hatId && aufgabe.termin.Length == 0 && aufgabe.kriterium.Length == 0 && aufgabe.datenfilter.Length == 0)
            {
                return;
            }

            string datei = dateiAufgabe(aufgabe);
            lock (Tabellenablage.Sperre)
            {
                List<XElement> bestand = Tabellenablage.lade(datei);
                if (bestand.RemoveAll(x => passtSchluessel(x, aufgabe, true) && passtBedingungen(x, aufgabe, true)) > 0)
                {
                    Tabellenablage.speichere(datei, bestand);
                }
            }
        }

        /// <summary>
        /// setzt das Datum der Datensätze vom Termin (bisheriges Datum) auf sonstige1 (neues Datum)
        /// </summary>
        private void aendereDatum(Aufgabe aufgabe)
        {
            DateTime? datumNeu = Tabellenablage.leseDatum(aufgabe.sonstige1);
            if (datumNeu == null || aufgabe.termin.Length == 0)
            {
                return;
            }

            string datei = dateiAufgabe(aufgabe);
            lock (Tabellenablage.Sperre)
            {
                List<XElement> bestand = Tabellenablage.lade(datei);
                List<XElement> treffer = bestand.Where(x => passtSchluessel(x, aufgabe, true)).ToList();
                foreach (XElement datensatz in treffer)
                {
                    Tabellenablage.setzeFeld(datensatz, aufgabe.feldDatum, Tabellenablage.schreibeDatumWie(Tabellenablage.feld(datensatz, aufgabe.feldDatum), datumNeu.Value));
                }

                if (treffer.Count > 0)
                {
                    Tabellenablage.speichere(datei, bestand);
                }
            }
        }

        /// <summary>
        /// entfernt alle Datensätze des Patienten aus den Tabellen des Datenordners und seiner Unterordner em\ und cgms\
        /// </summary>
        private void loeschePatient(Aufgabe aufgabe)
        {
            if (!aufgabe.hatId)
            {
                return;
            }

            lock (Tabellenablage.Sperre)
            {
                string ordner = ordnerAufgabe(aufgabe);
                foreach (string datei in tabellen(ordner).Concat(_ordnerPatientendaten.SelectMany(x => tabellen(Path.Combine(ordner, x)))))
                {
                    List<XElement> bestand = Tabellenablage.lade(datei);
                    if (bestand.RemoveAll(x => passtSchluessel(x, aufgabe, false)) > 0)
                    {
                        Tabellenablage.speichere(datei, bestand);
                    }
                }
            }
        }

        /// <summary>
        /// die Einrichtungen: der Datensatz der Tabelle (system\diction) jeder Signatur unter dem Datenpfad
        /// </summary>
        private IEnumerable<XElement> ladeKliniken(Aufgabe aufgabe)
        {
            List<XElement> kliniken = new List<XElement>();
            if (!Directory.Exists(_datenwurzel))
            {
                return kliniken;
            }

            foreach (string ordner in new[] { _datenwurzel }.Concat(Directory.GetDirectories(_datenwurzel)))
            {
                kliniken.AddRange(Tabellenablage.lade(Tabellenablage.dateiTabelle(ordner, aufgabe.tabelle)).Where(x => passtBedingungen(x, aufgabe)));
            }

            return kliniken;
        }

        #endregion

        #region Sperren

        private string schluesselSperre(Aufgabe aufgabe)
        {
            return string.Join("|", _datenordner, aufgabe.tabelle.ToLowerInvariant(), aufgabe.feldId.ToLowerInvariant(), aufgabe.patient);
        }

        /// <summary>
        /// prüft (und setzt) die Sperre eines Datensatzes: eine Sperre, die eine andere Sitzung hält, verweigert
        /// </summary>
        private bool sperreDatensatz(Aufgabe aufgabe, bool setzen)
        {
            string schluessel = schluesselSperre(aufgabe);
            lock (_sperren)
            {
                if (_sperren.TryGetValue(schluessel, out KeyValuePair<Guid, XElement> eintrag) && eintrag.Key != _sitzung)
                {
                    return false;
                }

                if (setzen)
                {
                    XElement sperrdatensatz = new XElement("crsdssperre",
                                                           new XElement("anwender", aufgabe.anwender),
                                                           new XElement("computer", aufgabe.computername),
                                                           new XElement("datei", aufgabe.tabelle),
                                                           new XElement("identnr", aufgabe.patient),
                                                           new XElement("sperrdat", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)));
                    _sperren[schluessel] = new KeyValuePair<Guid, XElement>(_sitzung, sperrdatensatz);
                }

                return true;
            }
        }

        private bool entsperreDatensatz(Aufgabe aufgabe)
        {
            string schluessel = schluesselSperre(aufgabe);
            lock (_sperren)
            {
                if (_sperren.TryGetValue(schluessel, out KeyValuePair<Guid, XElement> eintrag) && eintrag.Key == _sitzung)
                {
                    _sperren.Remove(schluessel);
                }

                return true;
            }
        }

        /// <summary>
        /// die Sperren auf den Datensatz patient der Tabelle datenfilter
        /// </summary>
        private List<XElement> ladeSperren(Aufgabe aufgabe)
        {
            lock (_sperren)
            {
                return _sperren.Where(x => x.Key.StartsWith(_datenordner + "|"))
                               .Select(x => x.Value.Value)
                               .Where(x => Tabellenablage.werteGleich(Tabellenablage.feld(x, "identnr"), aufgabe.patient)
                                           && (aufgabe.datenfilter.Length == 0 || string.Equals(Tabellenablage.feld(x, "datei"), aufgabe.datenfilter, StringComparison.OrdinalIgnoreCase)))
                               .ToList();
            }
        }

        #endregion

        #region IDs

        /// <summary>
        /// vergibt die nächste ID für Tabelle LCSPERRTABELLE und Zähler LCSPERRFELDBEZ (z.B. maxpat): eins über dem
        /// Zähler und über der größten vergebenen ID der Tabelle im ID-Feld LCSORTFELD (z.B. pat_nr)
        /// </summary>
        public int HoleNeueID()
        {
            lock (Tabellenablage.Sperre)
            {
                string dateiZaehler = Tabellenablage.dateiTabelle(_datenordner, TABELLEIDZAEHLER);
                List<XElement> zaehler = Tabellenablage.lade(dateiZaehler);
                XElement eintrag = sucheZaehler(zaehler);
                int bisher = eintrag == null ? 0 : int.Parse(Tabellenablage.feld(eintrag, "wert"), CultureInfo.InvariantCulture);

                foreach (XElement datensatz in Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, LCSPERRTABELLE)))
                {
                    if (int.TryParse(Tabellenablage.feld(datensatz, LCSORTFELD), NumberStyles.Integer, CultureInfo.InvariantCulture, out int id) && id > bisher)
                    {
                        bisher = id;
                    }
                }

                int neu = bisher + 1;
                if (eintrag == null)
                {
                    eintrag = new XElement("zaehler", new XElement("tabelle", LCSPERRTABELLE), new XElement("feld", LCSPERRFELDBEZ), new XElement("wert"));
                    zaehler.Add(eintrag);
                }

                Tabellenablage.setzeFeld(eintrag, "wert", neu.ToString(CultureInfo.InvariantCulture));
                Tabellenablage.speichere(dateiZaehler, zaehler);
                return neu;
            }
        }

        /// <summary>
        /// gibt die ID LNSPERRID zurück, wenn sie die zuletzt vergebene ist
        /// </summary>
        public void SetzeIDZurueck()
        {
            lock (Tabellenablage.Sperre)
            {
                string dateiZaehler = Tabellenablage.dateiTabelle(_datenordner, TABELLEIDZAEHLER);
                List<XElement> zaehler = Tabellenablage.lade(dateiZaehler);
                XElement eintrag = sucheZaehler(zaehler);
                if (eintrag != null && Tabellenablage.werteGleich(Tabellenablage.feld(eintrag, "wert"), LNSPERRID.ToString(CultureInfo.InvariantCulture)))
                {
                    Tabellenablage.setzeFeld(eintrag, "wert", (LNSPERRID - 1).ToString(CultureInfo.InvariantCulture));
                    Tabellenablage.speichere(dateiZaehler, zaehler);
                }
            }
        }

        private XElement sucheZaehler(List<XElement> zaehler)
        {
            return zaehler.FirstOrDefault(x => string.Equals(Tabellenablage.feld(x, "tabelle"), LCSPERRTABELLE, StringComparison.OrdinalIgnoreCase)
                                               && string.Equals(Tabellenablage.feld(x, "feld"), LCSPERRFELDBEZ, StringComparison.OrdinalIgnoreCase));
        }

        #endregion

        #region Datensicherung und Signaturen

        /// <summary>
        /// packt den Datenordner der Signatur in ein Zip in zielVerzeichnis und liefert dessen Pfad;
        /// mit LCANONYM fehlen den Datensätzen die Felder mit Personenbezug wie im anonymen Datenexport
        /// </summary>
        public string Datesicherung(string zielVerzeichnis, bool berechnungCOACHKey)
        {
            string ordnerName = new DirectoryInfo(_datenordner).Name;
            string pfadZip = Path.Combine(Tabellenablage.pfad(zielVerzeichnis), "fdpv_" + ordnerName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + ".zip");
            lock (Tabellenablage.Sperre)
            {
                using (ZipArchive archiv = new ZipArchive(File.Create(pfadZip), ZipArchiveMode.Create))
                {
                    foreach (string datei in Directory.GetFiles(_datenordner, "*", SearchOption.AllDirectories))
                    {
                        string eintragName = datei.Substring(_datenordner.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
                        using (Stream ziel = archiv.CreateEntry(eintragName).Open())
                        {
                            if (LCANONYM && datei.EndsWith(Tabellenablage.DATEIENDUNG, StringComparison.OrdinalIgnoreCase))
                            {
                                schreibeAnonym(datei, ziel);
                            }
                            else
                            {
                                using (FileStream quelle = File.OpenRead(datei))
                                {
                                    quelle.CopyTo(ziel);
                                }
                            }
                        }
                    }
                }
            }

            return pfadZip;
        }

        private static void schreibeAnonym(string datei, Stream ziel)
        {
            List<XElement> datensaetze = Tabellenablage.lade(datei);
            foreach (XElement datensatz in datensaetze)
            {
                datensatz.Elements().Where(x => _felderPersonenbezug.Contains(x.Name.LocalName)).Remove();
            }

            XElement wurzel = new XElement("VFPData", new XAttribute(XNamespace.Xmlns + "i", Tabellenablage.NAMENSRAUMINSTANZ.NamespaceName), datensaetze);
            byte[] inhalt = new System.Text.UTF8Encoding(false).GetBytes(wurzel.ToString());
            ziel.Write(inhalt, 0, inhalt.Length);
        }

        /// <summary>
        /// die Signatur aus der Einrichtungstabelle (diction) in LCSICHERUNGSDATEI; leer, wenn keine zu lesen ist
        /// </summary>
        public dynamic ermittleSignaturZurueckspielen()
        {
            try
            {
                XElement einrichtung = Tabellenablage.lade(Tabellenablage.pfad(LCSICHERUNGSDATEI)).FirstOrDefault();
                return einrichtung == null ? string.Empty : (Tabellenablage.feld(einrichtung, "signatur") ?? string.Empty).Trim();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// legt den Datenordner der Signatur aus LCSICHERUNGSDATEI an und legt die Einrichtungstabelle dort ab
        /// </summary>
        public dynamic signatureinspielen()
        {
            string signatur = ermittleSignaturZurueckspielen();
            if (signatur.Length > 0)
            {
                string ziel = Tabellenablage.dateiTabelle(Path.Combine(_datenwurzel, signatur), @"system\diction");
                legeDatenordnerAn(Path.Combine(_datenwurzel, signatur));
                Directory.CreateDirectory(Path.GetDirectoryName(ziel));
                File.Copy(Tabellenablage.pfad(LCSICHERUNGSDATEI), ziel, true);
                legeUnterordnerSignaturAn(Path.Combine(_datenwurzel, signatur));
            }

            return signatur;
        }

        public void neueSignaturanlegen(string sprache)
        {
            signatureinspielen();
        }

        #endregion
    }
}
