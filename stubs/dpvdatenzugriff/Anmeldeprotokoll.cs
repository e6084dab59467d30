// Steht für die FoxPro-Datenkomponente dpvdatenzugriff.dpvdatenzugriff (COM, nicht im Repo):
// das Protokoll der Fehlanmeldungen (rufeProzedurAufParameter "loginproto/…", gerufen von 007 VmAnmeldung
// und 016 LoginFehler). Die Regel ist die der Benutzerverwaltung (023 Benutzerverwaltung
// .ProtokolliereFehlanmeldungUndSperreAnwender): jede Fehlanmeldung kommt in system\loginerr; ist in der
// Einrichtung (system\diction) die Sperre eingeschaltet (log_sperre), zählt sie beim Benutzer (system\login,
// anzfalsch), und die Fehlanmeldung, mit der anz_sperre erreicht ist, sperrt ihn (gesperrt) und antwortet true.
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
        /// Tabellen der Fehlanmeldungen und der Benutzer (Wörterbuch tblSystemAnmeldeFehler, tblSystemAnmeldung)
        /// </summary>
        private const string TABELLEANMELDEFEHLER = @"system\loginerr";
        private const string TABELLEANMELDUNG = @"system\login";

        /// <summary>
        /// ruft die Prozeduren des Anmeldeprotokolls auf; false, wenn name keine davon ist
        /// </summary>
        private bool rufeAnmeldeprotokollAuf(string name, object[] p, out object ergebnis)
        {
            switch (name)
            {
                case "loginproto/protokollierefehlanmeldung":
                    // (Benutzername in QuaroVio, Benutzer in Windows, Rechner, Zeitpunkt)
                    ergebnis = protokolliereFehlanmeldung(Convert.ToString(p[0]) ?? string.Empty, Convert.ToString(p[1]) ?? string.Empty,
                                                          Convert.ToString(p[2]) ?? string.Empty, p[3] is DateTime zeitpunkt ? zeitpunkt : DateTime.Now);
                    return true;
                case "loginproto/loeschelogeintraege":
                    // (Alter in Tagen, ab dem ein Eintrag entfällt)
                    ergebnis = loescheFehlanmeldungen(Convert.ToDouble(p[0] ?? 0d, CultureInfo.InvariantCulture));
                    return true;
                default:
                    ergebnis = null;
                    return false;
            }
        }

        /// <summary>
        /// schreibt die Fehlanmeldung ins Protokoll und zählt sie beim Benutzer; true nur bei der Fehlanmeldung, die ihn sperrt
        /// </summary>
        private bool protokolliereFehlanmeldung(string benutzer, string benutzerWindows, string rechner, DateTime zeitpunkt)
        {
            lock (Tabellenablage.Sperre)
            {
                string dateiProtokoll = Tabellenablage.dateiTabelle(_datenordner, TABELLEANMELDEFEHLER);
                Tabellenablage.speichere(dateiProtokoll, Tabellenablage.lade(dateiProtokoll).Concat(new[]
                {
                    // die Felder in der Reihenfolge des Datenvertrags (LoginFehler, nach Namen)
                    new XElement("loginerr", new XElement("dpv_ben", benutzer), new XElement("pc_name", rechner), new XElement("win_ben", benutzerWindows),
                                 new XElement("zeitpnkt", zeitpunkt.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)))
                }));

                XElement einrichtung = Tabellenablage.lade(Tabellenablage.dateiTabelle(_datenordner, TABELLEDICTION)).FirstOrDefault();
                string dateiBenutzer = Tabellenablage.dateiTabelle(_datenordner, TABELLEANMELDUNG);
                List<XElement> benutzerListe = Tabellenablage.lade(dateiBenutzer);
                XElement anwender = benutzerListe.FirstOrDefault(x => string.Equals((Tabellenablage.feld(x, "benutzer") ?? string.Empty).Trim(), benutzer.Trim(), StringComparison.OrdinalIgnoreCase));
                // ohne Benutzer, ohne eingeschaltete Sperre oder schon gesperrt zählt nichts
                if (anwender == null || einrichtung == null || !istWahr(Tabellenablage.feld(einrichtung, "log_sperre")) || istWahr(Tabellenablage.feld(anwender, "gesperrt")))
                {
                    return false;
                }

                int fehlversuche = zahl(Tabellenablage.feld(anwender, "anzfalsch")) + 1;
                bool gesperrt = fehlversuche >= zahl(Tabellenablage.feld(einrichtung, "anz_sperre"));
                setzeOderErgaenzeFeld(anwender, "anzfalsch", fehlversuche.ToString(CultureInfo.InvariantCulture));
                setzeOderErgaenzeFeld(anwender, "gesperrt", gesperrt ? "true" : "false");
                Tabellenablage.speichere(dateiBenutzer, benutzerListe);
                return gesperrt;
            }
        }

        /// <summary>
        /// entfernt die Fehlanmeldungen, die älter als die Tage sind
        /// </summary>
        private bool loescheFehlanmeldungen(double tage)
        {
            DateTime grenze = DateTime.Now.AddDays(-tage);
            lock (Tabellenablage.Sperre)
            {
                string datei = Tabellenablage.dateiTabelle(_datenordner, TABELLEANMELDEFEHLER);
                List<XElement> bestand = Tabellenablage.lade(datei);
                if (bestand.RemoveAll(x => Tabellenablage.leseDatum(Tabellenablage.feld(x, "zeitpnkt")) < grenze) > 0)
                {
                    Tabellenablage.speichere(datei, bestand);
                }
            }

            return true;
        }

        private static bool istWahr(string wert)
        {
            return (wert ?? string.Empty).Trim().ToLowerInvariant() is "true" or "1" or ".t.";
        }

        private static void setzeOderErgaenzeFeld(XElement datensatz, string feld, string wert)
        {
            if (Tabellenablage.feld(datensatz, feld) == null)
            {
                datensatz.Add(new XElement(feld));
            }

            Tabellenablage.setzeFeld(datensatz, feld, wert);
        }
    }
}
