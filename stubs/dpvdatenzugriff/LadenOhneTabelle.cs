// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// die Ladeaufgaben, die keine Tabelle senden, weil die Komponente sie kennt; Tabelle und Filter folgen
// aus dem Aufrufer. ladefotodokumentation (ein Foto nach foto_id aus fotos; loeschefotodokumentation löscht es), die Änderungshistorie
// (ladeaenderungshistorie/-labor aus aendhist, die das Speichern einer Untersuchung schreibt: anwender und
// dpvversion der Aufgabe, der bisherige Wert je geändertem Feld, "Neu angelegt" beim ersten Speichern),
// ladeimportwerte (impwert im Importordner), ladefehlendedatenddg (ddgfehlend), die Verwandten
// (ladezugehoerigeverwandte, ladezuverwandtegehoerigepatienten: Zuordnungen in diab_verw mit den Namen
// aus diabetik und verw_stamm; speicherezuordnungverwandte legt sie unter der Nummer des Patienten ab),
// ladeverlauftabellarisch (die Werte eines Feldes über die Untersuchungen), die Patientengruppe und ladeTermine ohne
// Tabelle (Termin.ladeAlleTermine(patNum): die Verläufe des Patienten mit den Feldern, die Termin liest).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace dpvdatenzugriff
{
    public partial class dpvdatenzugriff
    {
        /// <summary>
        /// die Tabellen der Ladeaufgaben ohne Tabelle (Wörterbuch tblFotodokumentation, tblVerwandteStammdaten;
        /// die übrigen heißen wie der Datenvertrag, unter dem die Komponente sie liefert)
        /// </summary>
        private const string TABELLEFOTOS = "fotos";
        private const string TABELLEAENDERUNGEN = "aendhist";
        private const string TABELLEIMPORTWERTE = "impwert";
        private const string TABELLEDDGFEHLEND = "ddgfehlend";
        private const string TABELLEVERWANDTESTAMM = "verw_stamm";

        /// <summary>
        /// der Eintrag der Änderungshistorie für das erste Speichern (AenderungsHistorieListe.setzeNeuangelegt)
        /// </summary>
        private const string EINTRAGNEUANGELEGT = "Neu angelegt";

        /// <summary>
        /// die Felder, die Termin liest, in der Reihenfolge seines Datenvertrags
        /// </summary>
        private static readonly string[] _felderTermin = { "art", FELDDATUM, "auf_grund", "datum_zusatz", "dauer", "signatur", "teilstat" };

        /// <summary>
        /// führt die Ladeaufgaben ohne Tabelle aus; false, wenn die Aufgabe keine davon ist
        /// </summary>
        private bool fuehreLadungOhneTabelleAus(string funktion, Aufgabe aufgabe)
        {
            switch (funktion)
            {
                case "patientengruppe":
                    LCXMLERGEBNIS = erstelleAntwort(suchePatientengruppe(aufgabe), aufgabe.datenvertrag);
                    return true;
                case "ladepatgruppe":
                    LCXMLERGEBNIS = erstelleAntwort(ladePatientengruppe(aufgabe), aufgabe.datenvertrag);
                    return true;
                case "ladefotodokumentation":
                    // datenfilter nennt die foto_id
                    aufgabe.tabelle = TABELLEFOTOS;
                    aufgabe.bezid = "foto_id";
                    aufgabe.patient = aufgabe.datenfilter;
                    aufgabe.datenfilter = string.Empty;
                    LCXMLERGEBNIS = erstelleAntwort(ladeDatensaetze(aufgabe, false), aufgabe.datenvertrag);
                    return true;
                case "speicherefotodokumentation":
                    // ein Tag kann mehrere Fotos haben: ersetzt wird das mit der foto_id aus datenfilter
                    aufgabe.bezid = "foto_id";
                    aufgabe.patient = aufgabe.datenfilter;
                    aufgabe.datenfilter = string.Empty;
                    aufgabe.termin = string.Empty;
                    speichereDatensaetze(aufgabe);
                    return true;
                case "loeschefotodokumentation":
                    // datenfilter nennt die foto_id des Fotos; leer löscht alle Fotos des Patienten am Untersuchungstag
                    if (aufgabe.datenfilter.Length > 0)
                    {
                        aufgabe.datenfilter = "foto_id = " + aufgabe.datenfilter;
                    }

                    loescheDatensaetze(aufgabe);
                    return true;
                case "ladeaenderungshistorie":
                case "ladeaenderungshistorielabor":
                    LCXMLERGEBNIS = erstelleAntwort(ladeAenderungshistorie(aufgabe), aufgabe.datenvertrag);
                    return true;
                case "ladeimportwerte":
                case "ladefehlendedatenddg":
                    aufgabe.tabelle = funktion == "ladeimportwerte" ? TABELLEIMPORTWERTE : TABELLEDDGFEHLEND;
                    LCXMLERGEBNIS = erstelleAntwort(ladeDatensaetze(aufgabe, true), aufgabe.datenvertrag);
                    return true;
                case "ladezugehoerigeverwandte":
                case "ladezuverwandtegehoerigepatienten":
                    LCXMLERGEBNIS = erstelleAntwort(ladeVerwandte(aufgabe, funktion == "ladezugehoerigeverwandte" ? FELDPATIENT : "verw_nr"), aufgabe.datenvertrag);
                    return true;
                case "speicherezuordnungverwandte":
                    speichereZuordnungVerwandte(aufgabe);
                    return true;
                case "ladetermine" when aufgabe.tabelle.Length == 0:
                    aufgabe.tabelle = TABELLEVERLAUF;
                    LCXMLERGEBNIS = erstelleAntwort(ladeDatensaetze(aufgabe, true).Select(x => new XElement("termin", _felderTermin.Select(f => x.Elements().FirstOrDefault(e => e.Name.LocalName.Equals(f, StringComparison.OrdinalIgnoreCase))))),
                                                    aufgabe.datenvertrag);
                    return true;
                case "ladeverlauftabellarisch":
                    LCXMLERGEBNIS = erstelleAntwort(ladeVerlaufTabellarisch(aufgabe), aufgabe.datenvertrag);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// ein Feld des Aufgabentexts, das Aufgabe nicht liest (sonstige3 … sonstige5, dpvversion)
        /// </summary>
        private string wertAufgabe(string name)
        {
            XElement austausch = XDocument.Parse(LCXMLAUFGABEN).Descendants().FirstOrDefault(x => x.Name.LocalName == "austausch");
            return austausch?.Elements().FirstOrDefault(x => x.Name.LocalName == name)?.Value.Trim() ?? string.Empty;
        }

        #region Änderungshistorie

        /// <summary>
        /// die Einträge zum Feld (sonstige1, auch sonstige4) der Tabelle (sonstige2, auch die alte Tabelle sonstige3)
        /// am Untersuchungstag des Patienten, die neuesten zuerst (bei gleicher Zeit der später geschriebene); das erste
        /// Speichern gilt für jedes Feld
        /// </summary>
        private List<XElement> ladeAenderungshistorie(Aufgabe aufgabe)
        {
            string[] tabellen = { aufgabe.sonstige2, wertAufgabe("sonstige3") };
            string[] felder = { aufgabe.sonstige1, wertAufgabe("sonstige4") };
            bool enthalten(string[] namen, string wert) => namen.Any(x => x.Length > 0 && string.Equals(x, (wert ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase));

            return Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, TABELLEAENDERUNGEN))
                                 .Where(x => Tabellenablage.werteGleich(Tabellenablage.feld(x, FELDPATIENT), aufgabe.patient)
                                             && Tabellenablage.datumGleich(Tabellenablage.feld(x, FELDDATUM), aufgabe.termin)
                                             && enthalten(tabellen, Tabellenablage.feld(x, "datei"))
                                             && (string.IsNullOrWhiteSpace(Tabellenablage.feld(x, "feldname")) || enthalten(felder, Tabellenablage.feld(x, "feldname"))))
                                 .Select((x, stelle) => new { eintrag = x, stelle })
                                 .OrderByDescending(x => Tabellenablage.leseDatum(Tabellenablage.feld(x.eintrag, "aenddate")))
                                 .ThenByDescending(x => x.stelle)
                                 .Select(x => x.eintrag)
                                 .ToList();
        }

        /// <summary>
        /// schreibt beim Speichern einer Untersuchung (Patient und Datum, im Datenordner) die Änderungshistorie: beim
        /// ersten Speichern "Neu angelegt", danach je Feld, dessen Wert sich ändert, den bisherigen Wert
        /// </summary>
        private void protokolliereAenderungen(Aufgabe aufgabe, List<XElement> bisher, List<XElement> neue)
        {
            if (!aufgabe.hatId || aufgabe.termin.Length == 0 || aufgabe.verzeichnis.Length > 0 || neue.Count != 1 || bisher.Count > 1
                || aufgabe.tabelle.Equals(TABELLEAENDERUNGEN, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            string datum = Tabellenablage.feld(neue[0], aufgabe.feldDatum) ?? aufgabe.termin;
            List<XElement> eintraege = new List<XElement>();
            if (bisher.Count == 0)
            {
                eintraege.Add(eintragAenderung(aufgabe, datum, string.Empty, EINTRAGNEUANGELEGT));
            }
            else
            {
                Dictionary<string, string> alt = Tabellenablage.felder(bisher[0]);
                foreach (XElement feld in neue[0].Elements())
                {
                    alt.TryGetValue(feld.Name.LocalName, out string wertAlt);
                    if ((wertAlt ?? string.Empty).Trim() != feld.Value.Trim() && (wertAlt != null || feld.Value.Trim().Length > 0))
                    {
                        eintraege.Add(eintragAenderung(aufgabe, datum, feld.Name.LocalName, wertAlt ?? string.Empty));
                    }
                }
            }

            if (eintraege.Count > 0)
            {
                string datei = Tabellenablage.dateiTabelle(_datenordner, TABELLEAENDERUNGEN);
                List<XElement> bestand = Tabellenablage.lade(datei);
                bestand.AddRange(eintraege);
                Tabellenablage.speichere(datei, bestand);
            }
        }

        /// <summary>
        /// ein Eintrag mit den Feldern in der Reihenfolge des Datenvertrags AenderungsHistorie
        /// </summary>
        private XElement eintragAenderung(Aufgabe aufgabe, string datum, string feldname, string wertAlt)
        {
            return new XElement(TABELLEAENDERUNGEN,
                                new XElement("aenddate", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)),
                                new XElement("alterwert", wertAlt),
                                new XElement("anwender", aufgabe.anwender),
                                new XElement(FELDDATUM, datum),
                                new XElement("datei", aufgabe.tabelle),
                                new XElement("feldname", feldname),
                                new XElement(FELDPATIENT, aufgabe.patient),
                                new XElement("version", wertAufgabe("dpvversion")),
                                new XElement("wertlang", string.Empty));
        }

        #endregion

        #region Verwandte

        /// <summary>
        /// die Zuordnungen (diab_verw), deren Feld schluessel (pat_nr: die Verwandten des Patienten; verw_nr: die
        /// Patienten des Verwandten) die Nummer der Aufgabe trägt; Namen und Geschlecht des Patienten (nname, vname,
        /// p_geschl) aus diabetik, die des Verwandten (ver_name, ver_vornam, v_geschl) aus diabetik, wenn er ein
        /// Patient ist (intern), sonst aus verw_stamm
        /// </summary>
        private List<XElement> ladeVerwandte(Aufgabe aufgabe, string schluessel)
        {
            string ordner = ordnerAufgabe(aufgabe);
            List<XElement> stammdaten = Tabellenablage.lade(Tabellenablage.dateiTabelle(ordner, TABELLESTAMM));
            List<XElement> verwandte = Tabellenablage.lade(Tabellenablage.dateiTabelle(ordner, TABELLEVERWANDTESTAMM));
            XElement suche(List<XElement> liste, string feld, string wert) => liste.FirstOrDefault(x => Tabellenablage.werteGleich(Tabellenablage.feld(x, feld), wert));

            List<XElement> zuordnungen = Tabellenablage.lade(Tabellenablage.dateiTabelle(ordner, TABELLEVERWANDTE))
                                                       .Where(x => Tabellenablage.werteGleich(Tabellenablage.feld(x, schluessel), aufgabe.patient))
                                                       .ToList();
            foreach (XElement zuordnung in zuordnungen)
            {
                XElement patient = suche(stammdaten, FELDPATIENT, Tabellenablage.feld(zuordnung, FELDPATIENT));
                if (patient != null)
                {
                    Tabellenablage.setzeFeld(zuordnung, "nname", Tabellenablage.feld(patient, "name"));
                    Tabellenablage.setzeFeld(zuordnung, "vname", Tabellenablage.feld(patient, "vorname"));
                    Tabellenablage.setzeFeld(zuordnung, "p_geschl", Tabellenablage.feld(patient, "geschl"));
                }

                string intern = (Tabellenablage.feld(zuordnung, "intern") ?? string.Empty).Trim();
                bool istPatient = intern.Equals("true", StringComparison.OrdinalIgnoreCase) || intern == "1";
                XElement verwandter = istPatient
                    ? suche(stammdaten, FELDPATIENT, Tabellenablage.feld(zuordnung, "verw_nr"))
                    : suche(verwandte, "verw_nr", Tabellenablage.feld(zuordnung, "verw_nr"));
                if (verwandter != null)
                {
                    Tabellenablage.setzeFeld(zuordnung, "ver_name", Tabellenablage.feld(verwandter, istPatient ? "name" : "ver_name"));
                    Tabellenablage.setzeFeld(zuordnung, "ver_vornam", Tabellenablage.feld(verwandter, istPatient ? "vorname" : "ver_vornam"));
                    Tabellenablage.setzeFeld(zuordnung, "v_geschl", Tabellenablage.feld(verwandter, "geschl"));
                }
            }

            return zuordnungen;
        }

        /// <summary>
        /// speicherezuordnungverwandte (VerwandtePatient.speichereListeVerwandte): die gesendeten Zuordnungen tragen
        /// die Nummer des Patienten und ersetzen seine bisherigen
        /// </summary>
        private void speichereZuordnungVerwandte(Aufgabe aufgabe)
        {
            List<XElement> zuordnungen = leseDatensaetze(LCXMLERGEBNIS);
            zuordnungen.ForEach(x => Tabellenablage.setzeFeld(x, FELDPATIENT, aufgabe.patient));
            LCXMLERGEBNIS = new XElement("VFPData", zuordnungen).ToString(SaveOptions.DisableFormatting);
            speichereDatensaetze(aufgabe);
        }

        #endregion

        /// <summary>
        /// ladeverlauftabellarisch (VerlaufTabelle.ladeDaten): je Datensatz des Patienten in der Tabelle sonstige2 mit
        /// einem Wert im Feld sonstige1 eine Zeile (datum, einheit, wert); die Einheit aus dem Feld sonstige4, sonst
        /// die feste sonstige3; eine 0 nur, wenn sonstige5 sie gelten lässt
        /// </summary>
        private List<XElement> ladeVerlaufTabellarisch(Aufgabe aufgabe)
        {
            string einheitFest = wertAufgabe("sonstige3");
            string feldEinheit = wertAufgabe("sonstige4");
            bool nullGueltig = wertAufgabe("sonstige5").Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase);
            List<XElement> ergebnis = new List<XElement>();
            if (aufgabe.sonstige1.Length == 0 || aufgabe.sonstige2.Length == 0)
            {
                return ergebnis;
            }

            foreach (XElement zeile in ladeZeilenPatient(ordnerAufgabe(aufgabe), aufgabe.sonstige2, aufgabe.patient))
            {
                string wert = (Tabellenablage.feld(zeile, aufgabe.sonstige1) ?? string.Empty).Trim();
                DateTime? datum = datumZeile(zeile);
                bool istNull = double.TryParse(wert, NumberStyles.Float, CultureInfo.InvariantCulture, out double zahl) && zahl == 0;
                if (datum == null || wert.Length == 0 || (istNull && !nullGueltig))
                {
                    continue;
                }

                string einheit = feldEinheit.Length > 0 ? Tabellenablage.feld(zeile, feldEinheit) ?? string.Empty : einheitFest;
                ergebnis.Add(new XElement("verlauftab", new XElement("datum", datumIso(datum.Value)), new XElement("einheit", einheit.Trim()), new XElement("wert", wert)));
            }

            return ergebnis;
        }
    }
}
