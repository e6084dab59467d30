using System;
using System.Globalization;

using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Datum mit Angabe der Genauigkeit (tages-, monats- oder jahresgenau). Ohne Datum ist die
    /// Genauigkeit "nicht angegeben". Die Datenklassen speichern Datum und Genauigkeit getrennt
    /// und bauen daraus das FuzzyDatum.
    /// </summary>
    public class FuzzyDatum
    {
        /// <summary>
        /// leeres Datum, Genauigkeit nicht angegeben
        /// </summary>
        public FuzzyDatum() : this(AuflistungenAllgemein.artFuzzyDatum.nichtAngegeben, null)
        {
        }

        /// <summary>
        /// Datum mit Genauigkeit; ohne Datum gibt es keine Genauigkeit, ein Datum ohne Genauigkeit
        /// gilt als tagesgenau
        /// </summary>
        public FuzzyDatum(AuflistungenAllgemein.artFuzzyDatum artFuzzy, DateTime? datumWert)
        {
            if (!datumWert.HasValue)
            {
                artFuzzy = AuflistungenAllgemein.artFuzzyDatum.nichtAngegeben;
            }
            else if (artFuzzy == AuflistungenAllgemein.artFuzzyDatum.nichtAngegeben || !Enum.IsDefined(typeof(AuflistungenAllgemein.artFuzzyDatum), artFuzzy))
            {
                artFuzzy = AuflistungenAllgemein.artFuzzyDatum.tagesGenau;
            }
            fuzzyArt = artFuzzy;
            datum = datumWert?.Date;
        }

        /// <summary>
        /// Datum (bei monats- oder jahresgenauer Angabe steht Tag bzw. Monat wie eingegeben)
        /// </summary>
        public DateTime? datum { get; }

        /// <summary>
        /// Genauigkeit des Datums
        /// </summary>
        public AuflistungenAllgemein.artFuzzyDatum fuzzyArt { get; }

        /// <summary>
        /// Text im Eingabefeld: 05.03.2020, 03.2020 oder 2020
        /// </summary>
        public string textAnzeige => erstelleText(false);

        /// <summary>
        /// Text für Ausgaben (Arztbrief, Export), wie im Eingabefeld
        /// </summary>
        public string textAusgabe => erstelleText(false);

        /// <summary>
        /// Text für Ausgaben mit ausgeschriebenem Monat: 05.03.2020, März 2020 oder 2020
        /// </summary>
        public string textAusgabeAusfuehrlich => erstelleText(true);

        /// <summary>
        /// Datum und Genauigkeit, z. B. 20200305_tagesGenau; leer: null_nichtAngegeben
        /// </summary>
        public override string ToString()
        {
            return (datum.HasValue ? datum.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) : "null") + "_" + fuzzyArt;
        }

        private string erstelleText(bool monatAusgeschrieben)
        {
            if (!datum.HasValue)
            {
                return string.Empty;
            }
            switch (fuzzyArt)
            {
                case AuflistungenAllgemein.artFuzzyDatum.jahresGenau:
                    return datum.Value.ToString("yyyy", CultureInfo.InvariantCulture);
                case AuflistungenAllgemein.artFuzzyDatum.monatsGenau:
                    return monatAusgeschrieben
                        ? datum.Value.ToString("MMMM yyyy", CultureInfo.GetCultureInfo("de-DE"))
                        : datum.Value.ToString("MM.yyyy", CultureInfo.InvariantCulture);
                default:
                    return datum.Value.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Datum eines FuzzyDatum, null wenn keines vorhanden
        /// </summary>
        public static DateTime? ladeDatum(FuzzyDatum fuzzyDatum)
        {
            return fuzzyDatum?.datum;
        }

        /// <summary>
        /// Genauigkeit eines FuzzyDatum, nicht angegeben wenn keines vorhanden
        /// </summary>
        public static AuflistungenAllgemein.artFuzzyDatum ladeArtFuzzy(FuzzyDatum fuzzyDatum)
        {
            return fuzzyDatum?.fuzzyArt ?? AuflistungenAllgemein.artFuzzyDatum.nichtAngegeben;
        }

        /// <summary>
        /// Genauigkeit aus dem gespeicherten Wert (D, M, Y); ein unbekannter Wert gilt als nicht angegeben
        /// </summary>
        public static AuflistungenAllgemein.artFuzzyDatum ladeArtFuzzy(string speicherWert)
        {
            if (string.IsNullOrEmpty(speicherWert))
            {
                return AuflistungenAllgemein.artFuzzyDatum.nichtAngegeben;
            }
            var art = SprachDateien.ladeEnumMemberFeld<AuflistungenAllgemein.artFuzzyDatum>(speicherWert);
            return Enum.IsDefined(typeof(AuflistungenAllgemein.artFuzzyDatum), art) ? art : AuflistungenAllgemein.artFuzzyDatum.nichtAngegeben;
        }

        /// <summary>
        /// ein FuzzyDatum ist vollständig, wenn Datum und Genauigkeit angegeben sind
        /// </summary>
        public static bool istFuzzyDatumVollstaendig(FuzzyDatum fuzzyDatum)
        {
            return fuzzyDatum != null && fuzzyDatum.datum.HasValue
                && fuzzyDatum.fuzzyArt != AuflistungenAllgemein.artFuzzyDatum.nichtAngegeben;
        }

        /// <summary>
        /// liest ein eingegebenes Datum: T.M.JJJJ ist tagesgenau, M.JJJJ monatsgenau, JJJJ jahresgenau;
        /// null, wenn der Text keines davon ist
        /// </summary>
        public static FuzzyDatum parseDatum(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            var eingabe = text.Trim();
            DateTime ergebnis;
            if (DateTime.TryParseExact(eingabe, new[] { "d.M.yyyy", "d.M.yy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out ergebnis))
            {
                return new FuzzyDatum(AuflistungenAllgemein.artFuzzyDatum.tagesGenau, ergebnis);
            }
            if (DateTime.TryParseExact(eingabe, new[] { "M.yyyy", "M/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out ergebnis))
            {
                return new FuzzyDatum(AuflistungenAllgemein.artFuzzyDatum.monatsGenau, ergebnis);
            }
            if (DateTime.TryParseExact(eingabe, "yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out ergebnis))
            {
                return new FuzzyDatum(AuflistungenAllgemein.artFuzzyDatum.jahresGenau, ergebnis);
            }
            return null;
        }

        /// <summary>
        /// Datum aus einer Eigenschaft eines Datensatzes: ein FuzzyDatum wie gespeichert, ein
        /// DateTime? als tagesgenaues FuzzyDatum
        /// </summary>
        public static FuzzyDatum parseDatum(System.Reflection.PropertyInfo eigenschaft, object datensatz)
        {
            var wert = eigenschaft.GetValue(datensatz);
            if (wert is FuzzyDatum fuzzyDatum)
            {
                return fuzzyDatum;
            }
            return (FuzzyDatum)(wert as DateTime?);
        }

        /// <summary>
        /// Vergleich der Daten in der gröberen der beiden Genauigkeiten; ohne Datum false
        /// </summary>
        public static bool operator >=(FuzzyDatum datum1, FuzzyDatum datum2)
        {
            if (!(datum1?.datum).HasValue || !(datum2?.datum).HasValue)
            {
                return false;
            }
            var genauigkeit = grobereArt(datum1.fuzzyArt, datum2.fuzzyArt);
            return kuerze(datum1.datum.Value, genauigkeit) >= kuerze(datum2.datum.Value, genauigkeit);
        }

        /// <summary>
        /// Gegenstück zu >=
        /// </summary>
        public static bool operator <=(FuzzyDatum datum1, FuzzyDatum datum2)
        {
            return datum2 >= datum1;
        }

        /// <summary>
        /// prüft, dass datumDavor nicht nach datumDanach liegt, verglichen in der gröberen der beiden
        /// Genauigkeiten; sonst Warnung (wbMeldung mit den Bezeichnungen) und false. Fehlt eines der
        /// Daten, ist der Vergleich erfüllt.
        /// </summary>
        public static bool vergleicheDatum(FuzzyDatum datumDavor, FuzzyDatum datumDanach, string wbMeldung,
            string bezeichnungDavor, string bezeichnungDanach)
        {
            if (!(datumDavor?.datum).HasValue || !(datumDanach?.datum).HasValue)
            {
                return true;
            }
            var genauigkeit = grobereArt(datumDavor.fuzzyArt, datumDanach.fuzzyArt);
            if (kuerze(datumDavor.datum.Value, genauigkeit) > kuerze(datumDanach.datum.Value, genauigkeit))
            {
                meldeReihenfolgeFalsch(wbMeldung, bezeichnungDavor, bezeichnungDanach);
                return false;
            }
            return true;
        }

        private static void meldeReihenfolgeFalsch(string wbMeldung, string bezeichnungDavor, string bezeichnungDanach)
        {
            MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(wbMeldung, bezeichnungDavor, bezeichnungDanach));
        }

        private static AuflistungenAllgemein.artFuzzyDatum grobereArt(AuflistungenAllgemein.artFuzzyDatum art1, AuflistungenAllgemein.artFuzzyDatum art2)
        {
            if (art1 == AuflistungenAllgemein.artFuzzyDatum.jahresGenau || art2 == AuflistungenAllgemein.artFuzzyDatum.jahresGenau)
                return AuflistungenAllgemein.artFuzzyDatum.jahresGenau;
            if (art1 == AuflistungenAllgemein.artFuzzyDatum.monatsGenau || art2 == AuflistungenAllgemein.artFuzzyDatum.monatsGenau)
                return AuflistungenAllgemein.artFuzzyDatum.monatsGenau;
            return AuflistungenAllgemein.artFuzzyDatum.tagesGenau;
        }

        /// <summary>
        /// Datum ohne Genauigkeit als tagesgenaues FuzzyDatum, ohne Wert "nicht angegeben".
        /// </summary>
        public static explicit operator FuzzyDatum(DateTime? datumWert)
        {
            return new FuzzyDatum(datumWert.HasValue ? AuflistungenAllgemein.artFuzzyDatum.tagesGenau : AuflistungenAllgemein.artFuzzyDatum.nichtAngegeben, datumWert);
        }

        /// <summary>
        /// prüft, dass das Datum (in seiner Genauigkeit) nicht in der Zukunft liegt; sonst Warnung
        /// wbMeldungDatumZukunft mit der Bezeichnung des Feldes und false. Ohne Datum erfüllt.
        /// </summary>
        public bool validiereDatumZukunft(string bezeichnung)
        {
            if (!datum.HasValue || kuerze(datum.Value, fuzzyArt) <= DateTime.Now)
            {
                return true;
            }
            MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDatumZukunft", bezeichnung));
            return false;
        }

        /// <summary>
        /// prüft das Datum gegen das Geburtsdatum: nicht davor (in der Genauigkeit des Datums) und
        /// ein Alter von höchstens 130 Jahren; sonst Warnung und false. Fehlt eines der Daten, ist
        /// die Prüfung erfüllt.
        /// </summary>
        public bool validiereDatumAlter(DateTime? geburtsdatum, string textGeschlechtsabhaengig)
        {
            if (!datum.HasValue || !geburtsdatum.HasValue)
            {
                return true;
            }
            if (kuerze(datum.Value, fuzzyArt) < kuerze(geburtsdatum.Value, fuzzyArt))
            {
                MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigungErsetzeUeberfluessigeLeerzeichen("wbMeldungDatumKleinerGeburtsdatum", textGeschlechtsabhaengig));
                return false;
            }
            double alter = (datum.Value - geburtsdatum.Value).TotalDays / 365.25;
            if (alter > 130)
            {
                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungAlterZuHoch"), ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungAlterZuHochKurz", Math.Round(alter, 0).ToString()));
                return false;
            }
            return true;
        }

        private static DateTime kuerze(DateTime wert, AuflistungenAllgemein.artFuzzyDatum genauigkeit)
        {
            switch (genauigkeit)
            {
                case AuflistungenAllgemein.artFuzzyDatum.jahresGenau:
                    return new DateTime(wert.Year, 1, 1);
                case AuflistungenAllgemein.artFuzzyDatum.monatsGenau:
                    return new DateTime(wert.Year, wert.Month, 1);
                default:
                    return wert.Date;
            }
        }
    }
}
