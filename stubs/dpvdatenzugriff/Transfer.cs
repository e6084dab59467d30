// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// Patiententransfer, Zusammenführen von Patienten, Ärzten und Kostenträgern und die Vorbereitung des
// Datenimports (rufeProzedurAufParameter "transfer/…" und "import_routinen/…"), gerechnet aus den
// abgelegten Datensätzen so, wie die Aufrufer (025 Server, 016 Stamm/CGMSProfil, 028 Zusammenfuehren… und
// ImportAbgleich…, 006 VmDatenimport, 012 VmPatientSucheTransfer) sie lesen. Ein Importordner ist ein
// Ordner mit Tabellen wie der Datenordner (relativ zu ihm, z.B. patiententransfer\<Ordner>\, oder absolut).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace dpvdatenzugriff
{
    public partial class dpvdatenzugriff
    {
        /// <summary>
        /// Feld des Stammdatensatzes (Stamm.neuePatientennummer): die Nummer, unter die ein importierter Patient kommt
        /// </summary>
        private const string FELDNEUEPATIENTENNUMMER = "neupat";

        /// <summary>
        /// Verweise eines Patientendatensatzes auf Arzt (Arztbriefempfänger), betreuenden Arzt und Kostenträger
        /// </summary>
        private static readonly string[] _felderVerweis = { "a_id", "ba_id", "k_id" };

        /// <summary>
        /// Tabellen des Transfers (Wörterbuch tblNotizen, tblVerwandteKett, tblCGMSWerte); die Stammtabelle (TABELLESTAMM)
        /// sucht der Datenimport (006) im Importordner
        /// </summary>
        private const string TABELLENOTIZEN = "patmemo";
        private const string TABELLEVERWANDTE = "diab_verw";
        private const string TABELLESENSORDATEN = "cgmsmesswert";

        /// <summary>
        /// ruft die Prozeduren des Transfers und des Imports auf; false, wenn name keine davon ist
        /// </summary>
        private bool rufeTransferAuf(string name, object p2, object p3, object p4, object p5, out object ergebnis)
        {
            ergebnis = true;
            switch (name)
            {
                case "transfer/patientenexport":
                    ergebnis = exportierePatienten(leseListe(p2), Convert.ToString(p3) is "1" or "notizenExportieren");
                    return true;
                case "transfer/sindnotizenvorhanden":
                    HashSet<string> patienten = leseListe(p2);
                    ergebnis = Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, TABELLENOTIZEN))
                                             .Any(x => patienten.Contains(wert(x, FELDPATIENT)));
                    return true;
                case "transfer/erstelletempverzeichnis":
                    ergebnis = exportierePatienten(leseListe(p2), true);
                    return true;
                case "transfer/zusammenfuehren":
                    ergebnis = fuehrePatientenZusammen(zahl(p2), zahl(p3));
                    return true;
                case "transfer/sensordatenuebernehmen":
                    uebernehmeSensordaten(Convert.ToString(p2), zahl(p3), zahl(p4), p5);
                    return true;
                case "import_routinen/import_anpassungaerzte":
                    passeVerweisAn("a_id", zahl(p2), zahl(p3), wahr(p4), Convert.ToString(p5));
                    return true;
                case "import_routinen/import_anpassungbetreuendeaerzte":
                    passeVerweisAn("ba_id", zahl(p2), zahl(p3), wahr(p4), Convert.ToString(p5));
                    return true;
                case "import_routinen/import_anpassungkostentraeger":
                    passeVerweisAn("k_id", zahl(p2), zahl(p3), wahr(p4), Convert.ToString(p5));
                    return true;
                case "import_routinen/import_kettverwandtneuepatnummer":
                    // (neue Nummer, alte Nummer, Importordner); bei internen Verwandten ist verw_nr eine Patientennummer
                    nummeriereUm(Convert.ToString(p4), TABELLEVERWANDTE, zahl(p3), zahl(p2), "verw_nr");
                    return true;
                case "import_routinen/import_sensordatenpatientennummer":
                    nummeriereUm(Convert.ToString(p4), TABELLESENSORDATEN, zahl(p3), zahl(p2), null);
                    return true;
                case "import_routinen/import_vorbereitung":
                    bereiteImportVor(leseListe(p2), Convert.ToString(p3));
                    return true;
                case "import_routinen/loescheimportdateien":
                    loescheImportordner(Convert.ToString(p2), wahr(p3));
                    return true;
            }

            return false;
        }

        /// <summary>
        /// ergänzt die Tabelle der Aufgaben, deren Prozedur sie selbst kennt: die Zuordnung eines importierten
        /// Patienten (Stamm.speicherePatientImport) in die Stammtabelle des Importordners, das Löschen eines
        /// Arztbriefempfängers in die Tabelle der Ärzte
        /// </summary>
        private void ergaenzeTabelle(Aufgabe aufgabe)
        {
            if (aufgabe.tabelle.Length > 0)
            {
                return;
            }

            string ordner = ordnerAufgabe(aufgabe);
            switch (aufgabe.vfpFunktion.ToLowerInvariant())
            {
                case "importspeicheredatensatz":
                    aufgabe.tabelle = sucheTabelle(ordner, x => hatFeld(x, FELDNEUEPATIENTENNUMMER)) ?? TABELLESTAMM;
                    break;
                case "loescheempfaenger":
                    aufgabe.tabelle = sucheTabelle(ordner, x => hatFeld(x, "a_id") && !hatFeld(x, FELDPATIENT)) ?? string.Empty;
                    break;
            }
        }

        /// <summary>
        /// die Arztbriefempfänger eines Patienten (EmpfaengerPatient.speichereListeArztbriefempfaenger sendet die Ärzte):
        /// je Arzt eine Zuordnung (pat_nr, a_id) wie EmpfaengerPatient sie liest; sie ersetzen die des Patienten
        /// </summary>
        private void speichereZuordnung(Aufgabe aufgabe)
        {
            if (!aufgabe.hatId)
            {
                return;
            }

            string name = aufgabe.datenvertrag.Length > 0 ? aufgabe.datenvertrag : "empfpat";
            List<XElement> zuordnungen = leseDatensaetze(LCXMLERGEBNIS)
                                         .Select(x => new XElement(name, new XElement(FELDPATIENT, aufgabe.patient), new XElement("a_id", wert(x, "a_id"))))
                                         .ToList();
            string datei = dateiAufgabe(aufgabe);
            lock (Tabellenablage.Sperre)
            {
                List<XElement> bestand = Tabellenablage.lade(datei);
                bestand.RemoveAll(x => Tabellenablage.werteGleich(Tabellenablage.feld(x, FELDPATIENT), aufgabe.patient));
                bestand.AddRange(zuordnungen);
                Tabellenablage.speichere(datei, bestand);
            }
        }

        /// <summary>
        /// kopiert alle Datensätze der Patienten mit den Datensätzen der Ärzte, betreuenden Ärzte und Kostenträger,
        /// auf die sie verweisen, in einen neuen Ordner unter Datenbank\Temp und liefert ihn (ohne Trenner am Ende,
        /// der Server kürzt die Eintragsnamen um seine Länge); Notizen (patmemo) nur mitNotizen
        /// </summary>
        private string exportierePatienten(HashSet<string> patienten, bool mitNotizen)
        {
            if (patienten.Count == 0)
            {
                return string.Empty;
            }

            string ziel = Path.Combine(Path.GetDirectoryName(_datenwurzel.TrimEnd(Path.DirectorySeparatorChar)), "Temp",
                                       "transfer_" + Path.GetRandomFileName().Replace(".", string.Empty));
            Directory.CreateDirectory(ziel);
            Dictionary<string, HashSet<string>> verweise = _felderVerweis.ToDictionary(x => x, x => new HashSet<string>());
            List<KeyValuePair<string, List<XElement>>> tabellenOhnePatient = new List<KeyValuePair<string, List<XElement>>>();
            lock (Tabellenablage.Sperre)
            {
                foreach (string datei in tabellen(_datenordner))
                {
                    if (!mitNotizen && Path.GetFileNameWithoutExtension(datei).Equals(TABELLENOTIZEN, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    List<XElement> bestand = Tabellenablage.lade(datei);
                    if (!bestand.Any(x => hatFeld(x, FELDPATIENT)))
                    {
                        tabellenOhnePatient.Add(new KeyValuePair<string, List<XElement>>(datei, bestand));
                        continue;
                    }

                    List<XElement> treffer = bestand.Where(x => patienten.Contains(wert(x, FELDPATIENT))).ToList();
                    foreach (string feld in _felderVerweis)
                    {
                        verweise[feld].UnionWith(treffer.Select(x => wert(x, feld)).Where(x => x.Length > 0 && x != "0"));
                    }

                    schreibeTabelle(ziel, datei, treffer);
                }

                // Ärzte und Kostenträger: Tabellen ohne Patientennummer
                foreach (KeyValuePair<string, List<XElement>> tabelle in tabellenOhnePatient)
                {
                    schreibeTabelle(ziel, tabelle.Key, tabelle.Value.Where(x => _felderVerweis.Any(f => hatFeld(x, f) && verweise[f].Contains(wert(x, f)))).ToList());
                }
            }

            return ziel;
        }

        /// <summary>
        /// legt die Tabelle in den Ordner; FoxPro hält Memofelder in &lt;tabelle&gt;.fpt, diese Ablage im Datensatz:
        /// eine leere Memodatei liegt bei, da der Import (VmDatenimport) diabetik.dbf und diabetik.fpt verlangt
        /// </summary>
        private static void schreibeTabelle(string ziel, string datei, List<XElement> datensaetze)
        {
            if (datensaetze.Count == 0)
            {
                return;
            }

            string zielDatei = Path.Combine(ziel, Path.GetFileName(datei));
            Tabellenablage.speichere(zielDatei, datensaetze);
            File.WriteAllBytes(Path.ChangeExtension(zielDatei, ".fpt"), new byte[0]);
        }

        /// <summary>
        /// Patient B geht in Patient A auf: B's Datensätze kommen in einen Ordner (unter A's Nummer, im Stammdatensatz
        /// neupat = A), aus dem der Abgleich (ImportAbgleichZusammenfuehrenPatient) sie unter A übernimmt; im
        /// Datenordner entfallen B's Datensätze
        /// </summary>
        private string fuehrePatientenZusammen(int patientA, int patientB)
        {
            if (patientA <= 0 || patientB <= 0 || patientA == patientB)
            {
                return string.Empty;
            }

            string a = patientA.ToString(CultureInfo.InvariantCulture), b = patientB.ToString(CultureInfo.InvariantCulture);
            string ziel = exportierePatienten(new HashSet<string> { b }, true);
            lock (Tabellenablage.Sperre)
            {
                foreach (string datei in tabellen(ziel))
                {
                    List<XElement> bestand = Tabellenablage.lade(datei);
                    foreach (XElement datensatz in bestand.Where(x => wert(x, FELDPATIENT) == b))
                    {
                        Tabellenablage.setzeFeld(datensatz, FELDPATIENT, a);
                        Tabellenablage.setzeFeld(datensatz, FELDNEUEPATIENTENNUMMER, a);
                    }

                    Tabellenablage.speichere(datei, bestand);
                }

                foreach (string datei in tabellen(_datenordner))
                {
                    List<XElement> bestand = Tabellenablage.lade(datei);
                    if (bestand.RemoveAll(x => wert(x, FELDPATIENT) == b) > 0)
                    {
                        Tabellenablage.speichere(datei, bestand);
                    }
                }
            }

            return ziel;
        }

        /// <summary>
        /// übernimmt die Sensordaten (cgmsmesswert) eines Untersuchungstags des Importpatienten unter der lokalen
        /// Nummer und ersetzt die des Tages; nach import_sensordatenpatientennummer tragen sie im Importordner
        /// schon die lokale Nummer
        /// </summary>
        private void uebernehmeSensordaten(string verzeichnis, int patientImport, int patientDatenbank, object datum)
        {
            string tag = datum is DateTime d ? d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : Convert.ToString(datum);
            string import = patientImport.ToString(CultureInfo.InvariantCulture), lokal = patientDatenbank.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(verzeichnis) || string.IsNullOrEmpty(tag) || patientDatenbank <= 0)
            {
                return;
            }

            bool vomTag(XElement x) => Tabellenablage.datumGleich(Tabellenablage.feld(x, "auf_dat"), tag);
            lock (Tabellenablage.Sperre)
            {
                List<XElement> messwerte = Tabellenablage.lade(Tabellenablage.dateiTabelle(ordnerVerzeichnis(verzeichnis), TABELLESENSORDATEN))
                                                         .Where(x => (wert(x, FELDPATIENT) == import || wert(x, FELDPATIENT) == lokal) && vomTag(x))
                                                         .ToList();
                messwerte.ForEach(x => Tabellenablage.setzeFeld(x, FELDPATIENT, lokal));
                string datei = Tabellenablage.dateiTabelle(_datenordner, TABELLESENSORDATEN);
                List<XElement> bestand = Tabellenablage.lade(datei);
                bestand.RemoveAll(x => wert(x, FELDPATIENT) == lokal && vomTag(x));
                bestand.AddRange(messwerte);
                Tabellenablage.speichere(datei, bestand);
            }
        }

        /// <summary>
        /// ersetzt den Verweis feld (a_id, ba_id, k_id) alt durch neu in allen Tabellen des Importordners
        /// (imImportordner) oder des Datenordners; im Datenordner bleibt der Datensatz des Arztes/Kostenträgers
        /// selbst (Tabelle ohne Patientennummer), den der Aufrufer danach löscht
        /// </summary>
        private void passeVerweisAn(string feld, int alt, int neu, bool imImportordner, string verzeichnis)
        {
            if (alt <= 0 || alt == neu || (imImportordner && string.IsNullOrWhiteSpace(verzeichnis)))
            {
                return;
            }

            string ordner = imImportordner ? ordnerVerzeichnis(verzeichnis) : _datenordner;
            string a = alt.ToString(CultureInfo.InvariantCulture);
            lock (Tabellenablage.Sperre)
            {
                foreach (string datei in tabellen(ordner))
                {
                    List<XElement> bestand = Tabellenablage.lade(datei);
                    List<XElement> treffer = bestand.Where(x => wert(x, feld) == a && (imImportordner || hatFeld(x, FELDPATIENT))).ToList();
                    treffer.ForEach(x => Tabellenablage.setzeFeld(x, feld, neu.ToString(CultureInfo.InvariantCulture)));
                    if (treffer.Count > 0)
                    {
                        Tabellenablage.speichere(datei, bestand);
                    }
                }
            }
        }

        /// <summary>
        /// gibt in der Tabelle des Importordners der Patientennummer alt die Nummer neu (pat_nr und, bei internen
        /// Verwandten, feldIntern)
        /// </summary>
        private void nummeriereUm(string verzeichnis, string tabelle, int alt, int neu, string feldIntern)
        {
            if (string.IsNullOrWhiteSpace(verzeichnis) || alt <= 0 || neu <= 0 || alt == neu)
            {
                return;
            }

            string a = alt.ToString(CultureInfo.InvariantCulture), n = neu.ToString(CultureInfo.InvariantCulture);
            string datei = Tabellenablage.dateiTabelle(ordnerVerzeichnis(verzeichnis), tabelle);
            lock (Tabellenablage.Sperre)
            {
                List<XElement> bestand = Tabellenablage.lade(datei);
                foreach (XElement datensatz in bestand)
                {
                    if (wert(datensatz, FELDPATIENT) == a)
                    {
                        Tabellenablage.setzeFeld(datensatz, FELDPATIENT, n);
                    }

                    if (feldIntern != null && wert(datensatz, feldIntern) == a && wert(datensatz, "intern") is "true" or "1" or ".t.")
                    {
                        Tabellenablage.setzeFeld(datensatz, feldIntern, n);
                    }
                }

                if (bestand.Count > 0)
                {
                    Tabellenablage.speichere(datei, bestand);
                }
            }
        }

        /// <summary>
        /// im Importordner bleiben nur die Datensätze der markierten Patienten; die einem Patienten der Datenbank
        /// zugeordneten (neupat im Stammdatensatz) kommen unter dessen Nummer, unter der der Abgleich sie lädt
        /// </summary>
        private void bereiteImportVor(HashSet<string> markiert, string verzeichnis)
        {
            if (string.IsNullOrWhiteSpace(verzeichnis))
            {
                return;
            }

            string ordner = ordnerVerzeichnis(verzeichnis);
            lock (Tabellenablage.Sperre)
            {
                Dictionary<string, List<XElement>> bestaende = tabellen(ordner).ToDictionary(x => x, Tabellenablage.lade);
                Dictionary<string, string> zuordnung = new Dictionary<string, string>();
                foreach (List<XElement> bestand in bestaende.Values)
                {
                    bestand.RemoveAll(x => hatFeld(x, FELDPATIENT) && !markiert.Contains(wert(x, FELDPATIENT)));
                    foreach (XElement stamm in bestand.Where(x => int.TryParse(wert(x, FELDNEUEPATIENTENNUMMER), out int n) && n > 0))
                    {
                        zuordnung[wert(stamm, FELDPATIENT)] = wert(stamm, FELDNEUEPATIENTENNUMMER);
                    }
                }

                foreach (KeyValuePair<string, List<XElement>> tabelle in bestaende)
                {
                    foreach (XElement datensatz in tabelle.Value.Where(x => zuordnung.ContainsKey(wert(x, FELDPATIENT))))
                    {
                        Tabellenablage.setzeFeld(datensatz, FELDPATIENT, zuordnung[wert(datensatz, FELDPATIENT)]);
                    }

                    Tabellenablage.speichere(tabelle.Key, tabelle.Value);
                }
            }
        }

        /// <summary>
        /// löscht die Dateien des Importordners, mit aufbereitet (auf dem Server aufbereitete Daten) auch den Ordner;
        /// nie den Datenordner selbst
        /// </summary>
        private void loescheImportordner(string verzeichnis, bool aufbereitet)
        {
            string ordner = ordnerVerzeichnis(verzeichnis).TrimEnd(Path.DirectorySeparatorChar);
            if (string.IsNullOrWhiteSpace(verzeichnis) || !Directory.Exists(ordner)
                || Path.GetFullPath(ordner) == Path.GetFullPath(_datenordner).TrimEnd(Path.DirectorySeparatorChar))
            {
                return;
            }

            lock (Tabellenablage.Sperre)
            {
                if (aufbereitet)
                {
                    Directory.Delete(ordner, true);
                    return;
                }

                foreach (string datei in Directory.GetFiles(ordner))
                {
                    File.Delete(datei);
                }
            }
        }

        /// <summary>
        /// die erste Tabelle des Ordners mit einem Datensatz, der die Bedingung erfüllt (Name ohne Endung)
        /// </summary>
        private static string sucheTabelle(string ordner, Func<XElement, bool> bedingung)
        {
            string datei = tabellen(ordner).FirstOrDefault(x => Tabellenablage.lade(x).Any(bedingung));
            return datei == null ? null : Path.GetFileNameWithoutExtension(datei);
        }

        /// <summary>
        /// die Tabellen eines Ordners (ohne Unterordner wie system\)
        /// </summary>
        private static string[] tabellen(string ordner)
        {
            return Directory.Exists(ordner) ? Directory.GetFiles(ordner, "*" + Tabellenablage.DATEIENDUNG) : new string[0];
        }

        private static bool hatFeld(XElement datensatz, string feld)
        {
            return Tabellenablage.feld(datensatz, feld) != null;
        }

        /// <summary>
        /// der Wert eines Feldes ohne Leerzeichen, Zahlen ohne Nachkommastellen (pat_nr 12.0 = 12)
        /// </summary>
        private static string wert(XElement datensatz, string feld)
        {
            string text = (Tabellenablage.feld(datensatz, feld) ?? string.Empty).Trim();
            return decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal zahl) && zahl == decimal.Truncate(zahl)
                ? decimal.Truncate(zahl).ToString(CultureInfo.InvariantCulture)
                : text.ToLowerInvariant();
        }

        /// <summary>
        /// eine Liste von Patientennummern ("12,15") oder eine einzelne Nummer
        /// </summary>
        private static HashSet<string> leseListe(object liste)
        {
            return new HashSet<string>((Convert.ToString(liste, CultureInfo.InvariantCulture) ?? string.Empty)
                                       .Split(',').Select(x => x.Trim()).Where(x => x.Length > 0));
        }

        private static int zahl(object wert)
        {
            return int.TryParse(Convert.ToString(wert, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out int zahl) ? zahl : 0;
        }

        private static bool wahr(object wert)
        {
            return wert is bool b ? b : bool.TryParse(Convert.ToString(wert), out b) && b;
        }
    }
}
