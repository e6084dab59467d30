using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using System;
using System.Globalization;
using System.Linq;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenSystemInfo;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// Conversions between dates, numbers, booleans and text, with culture-dependent formats.
    /// </summary>
    public class Umrechner
    {
        #region Datentyp DATE uns DateTime


        /// <summary>
        /// Wandle DateTimeto in Zeichenkette
        /// </summary>
        /// <param name="datum"></param>
        /// <returns></returns>
        public static string dateTimeToString(DateTime datum)
        {
            string strDatum;
            // DateTime.MinValue stands for "no date" and is shown as empty text.
            if (datum == DateTime.MinValue)
            {
                strDatum = string.Empty;
            }
            else
            {
                // Uses the current culture's short date format.
                strDatum = datum.ToShortDateString();
            }
            return strDatum;
        }

        /// <summary>
        /// Wandle DateTime to string Nullablee
        /// </summary>
        /// <param name="datum"></param>
        /// <returns></returns>
        public static string DateTimeNullableToString(DateTime? datum)
        {
            string strDatum = string.Empty;

            if (datum.HasValue)
            {
                strDatum = datum.Value.ToShortDateString();
            }
            return strDatum;
        }



        /// <summary>
        /// von DateTime Nullable zu DateTime
        /// </summary>
        /// <param name="datumNullable"></param>
        /// <returns></returns>
        public static DateTime datetimeNullableToDatetime(DateTime? datumNullable)
        {
            // A null value becomes DateTime.MinValue, which dateTimeToString shows as empty text.
            DateTime datomPluswert = DateTime.MinValue;

            if (datumNullable.HasValue)
            {
                datomPluswert = (DateTime)datumNullable;
            }
            return datomPluswert;
        }

        /// <summary>
        /// Wandelt die übergebene Zeichenkette (2008-07-22 oder 22.7.2008) in ein DateTime Datum um
        /// </summary>
        /// <param name="strDatum"></param>
        /// <returns></returns>
        public static DateTime? setzeDatum(string strDatum)
        {
            DateTime? datum = null;


            try
            {
                if (!string.IsNullOrEmpty(strDatum))
                {
                    // andere Datumsformate kommen nicht vor.
                    if (strDatum.Contains('.'))
                    {
                        // "d.M.yyyy" also takes one-digit day and month, for example "22.7.2008".
                        datum = StringToDateTimeNullable(strDatum, "d.M.yyyy");
                    }
                    // SQLite und C# liefern dieses Format
                    else if (strDatum.Contains('-'))
                    {
                        datum = StringToDateTimeNullable(strDatum, "yyyy-MM-dd");
                    }
                }
            }
            catch (Exception e)
            {
                // A date that does not fit only gives null from TryParseExact without reaching
                // this handler.
                Fehlermeldungen.meldungNormal(e, strDatum);
            }

            return datum;
        }

        /// <summary>
        /// Aus String wird ein DateTime Nullable mit übergebenem Dastum-Format erzeugt
        /// </summary>
        /// <param name="strDatum"></param>
        /// <param name="datumsformat"></param>
        /// <returns></returns>
        public static DateTime? StringToDateTimeNullable(string strDatum, string datumsformat)
        {
            DateTime result;
            // A null format provider means the current culture, so the date separators come from
            // it.
            if (DateTime.TryParseExact(strDatum, datumsformat, null, DateTimeStyles.None, out result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Das Datum im Format yyyy-MM-dd gewandelt bekommen
        /// Gibt ansonsten einen leeren String zurück bei datum is null
        /// </summary>
        /// <returns></returns>
        public static String holeDatum(DateTime? datum)
        {
            return holeDatum(datum, "yyyy-MM-dd");
        }

        /// <summary>
        /// Gewandeltes übergebenes Datum in das entsprechende Format einarbeiten
        /// </summary>
        /// <param name="datum"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static String holeDatum(DateTime? datum, String format)
        {
            string wert;
            if (!datum.HasValue)
            {
                wert = String.Empty;
            }
            else
            {
                wert = datum.Value.ToString(format);
            }
            return wert;
        }

        /// <summary>
        /// Das Datum im deutschen Format (dd.MM.yyyy) gewandelt bekommen
        /// </summary>
        /// <returns></returns>
        public static String holeDatumFormatDeutsch(DateTime? datum)
        {
            // Only the pattern is taken from de-DE. ToString still uses the current culture for
            // the separators.
            return holeDatum(datum, new CultureInfo("de-DE").DateTimeFormat.ShortDatePattern);
        }

        /// <summary>
        /// Datumsumwandlung ins Format yyyy-MM-dd
        /// </summary>
        /// <param name="datum"></param>
        /// <returns></returns>
        public static String WandleDatumUmDateinamen(DateTime datum)
        {
            return datum.ToString("yyyy-MM-dd");
        }
        #endregion

        #region Datentyp Zahlenwert
        


        /// <summary>
        /// Gib String als Integer zurück
        /// </summary>
        /// <param name="zeichenkette"></param>
        /// <returns></returns>
        public static Int32 stringToInt(string zeichenkette)
        {
            int wertRueckgabe;
            // Text that cannot be parsed, and null, give 0.
            Int32.TryParse(zeichenkette, out wertRueckgabe);
            return wertRueckgabe;
        }

        /// <summary>
        /// Rückgabe vom STring als Integer Nullable
        /// </summary>
        /// <param name="zeichenkette"></param>
        /// <returns></returns>
        public static int? StringToIntNullable(string zeichenkette)
        {
            int wert;
            if (int.TryParse(zeichenkette, out wert))
            {
                return wert;
            }
            return null;

        }

        /// <summary>
        /// Integer in ein String wandeln
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        public static string intToString(Int32 wert, bool leererWertBehalten)
        {
            String strRueckgabe = string.Empty;

            // With leererWertBehalten false, 0 is shown as empty text.
            if (!leererWertBehalten)
            {
                if (wert != 0)
                {
                    strRueckgabe = wert.ToString();
                }
            } else
            {
                strRueckgabe = wert.ToString();
            }
            return strRueckgabe;
        }

        /// <summary>
        /// Int als String übergeben
        ///  
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        public static string IntNullableToString(int? wert)
        {
            String zeichenkette = string.Empty;
            if (wert.HasValue)
            {
                zeichenkette = wert.ToString();
            }
            return zeichenkette;
        }

        /// <summary>
        /// Zahlenzeichenkette in Kommazahl wandeln, vorhandene Nummern nach IsNumeric prüfen
        /// string zu double mit kultur english
        /// </summary>
        /// <param name="zeichenkette"></param>
        /// <returns></returns>
        public static Double StringToDoubleEnGB(string zeichenkette)
        {
            return stringToDouble(zeichenkette, new CultureInfo("en-GB"));
        }

        /// <summary>
        /// Zeichenkette in Kommazahl wandeln, vorhandene Nummern nach IsNumeric prüfen
        /// Übergabe Culture Info
        /// </summary>
        /// <param name="zeichenkette"></param>
        /// <returns></returns>

        public static Double stringToDouble(string zeichenkette, CultureInfo kulturInfo)
        {
            // Allows a leading sign and the decimal point, but rejects thousands separators and
            // white space, so " 2" gives 0.
            return stringToDouble(zeichenkette, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, kulturInfo);
        }

        /// <summary>
        /// Zeichenkette in Kommazahl wandeln, vorhandene Nummern nach IsNumeric prüfen
        /// neben Kulture info auch Stil übergeben
        /// </summary>
        /// <param name="zeichenkette"></param>
        /// <returns></returns>
        public static Double stringToDouble(string zeichenkette, NumberStyles style, CultureInfo kulturInfo)
        {
            // A failed parse gives 0, which cannot be told apart from a real zero.
            return doubleNullableToDouble(StringToDoubleNullable(zeichenkette, style, kulturInfo));
        }

        /// <summary>
        /// Zeichenkette in Kommazahl in nullable wandeln incl Kulturformat
        /// Nullable string zu double, empfohlener Style AllowDecimalPoint 
        /// </summary>
        /// <param name="zeichenkette"></param>
        /// <returns></returns>
        public static Double? StringToDoubleNullableEnGB(string zeichenkette)
        {
            return StringToDoubleNullable(zeichenkette, NumberStyles.AllowDecimalPoint, new CultureInfo("en-GB"));
        }

        /// <summary>
        /// Zeichenkette in Kommazahl in nullable wandeln incl Kulturformat
        /// Nullable string zu double, empfohlener Style AllowDecimalPoint 
        /// </summary>
        /// <param name="zeichenkette"></param>
        /// <returns></returns>
        public static Double? StringToDoubleNullable(string zeichenkette, CultureInfo kulturInfo)
        {
            return StringToDoubleNullable(zeichenkette, NumberStyles.AllowDecimalPoint, kulturInfo);
        }

        /// <summary>
        /// Zeichenkette in Kommazahl in nullable wandeln incl Kulturformat
        /// Nullable string zu double, empfohlener Style AllowDecimalPoint 
        /// </summary>
        /// <param name="zeichenkette"></param>
        /// <param name="style">NumberStyle der genommen werden soll</param>
        /// <param name="kulturInfo"> wie z.B. new CultureInfo("en-GB")</param>
        /// <returns></returns>
        public static Double? StringToDoubleNullable(string zeichenkette, NumberStyles style, CultureInfo kulturInfo)
        {
            Double? wertRueckgabe = null;
            Double wert;

            if (Double.TryParse(zeichenkette, style, kulturInfo, out wert))
            {
                wertRueckgabe = wert;
            }
            return wertRueckgabe;
        }
        /// <summary>
        /// Gib einen double als String aus, Vom Kulturformat wird beim Aufruf das Information CurrentCulture benutzt
        /// </summary>
        /// <param name="zeichenkette"></param>
        /// <returns></returns>
        public static string doubleToString(Double wert)
        {
            return doubleToString(wert, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Gib einen double als String aus, Vom Kulturformat wird beim Aufruf das Information CurrentCulture benutzt
        /// </summary>
        /// <param name="zeichenkette"></param>
        /// <returns></returns>
        public static string doubleToString(Double wert, CultureInfo kulturInfo)
        {
            return wert.ToString(kulturInfo);
        }

        /// <summary>
        /// Gib einen double als String aus, Vom Kulturformat wird beim Aufruf das Information CurrentCulture benutzt
        /// </summary>
        /// <param name="zeichenkette"></param>
        /// <returns></returns>
        public static string doubleToString(Double wert, String format)
        {
            String rueckgabe = String.Empty;
            if (string.IsNullOrEmpty(format))
            {
                rueckgabe = wert.ToString(CultureInfo.CurrentCulture);
            }
            else
            {
                rueckgabe = wert.ToString(format, CultureInfo.CurrentCulture);
            }
            return rueckgabe;
        }

        /// <summary>
        /// Wandelt double? nullable in string mit punkt als trennzeichen um
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        public static string doubleNullableToStringEnGB(double? wert)
        {
            if (wert.HasValue)
            {
                return wert.Value.ToString(new CultureInfo("en-GB"));
            }
            return string.Empty;

        }

        /// <summary>
        /// Konvertiert die Kommawerte nach Kultur-Info in zeichenkette
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        public static string doubleNullableToString(double? wert)
        {
            return doubleNullableToString(wert, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Konvertiert die Kommawerte nach Kultur-Info in zeichenkette und rundet dabei , fügt aber keine 0 hinzu
        /// Die Formatierung ist nämlich mit dabei
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        public static string doubleNullableToString(double? wert, int anzahlNachkommastellen)
        {
            if (wert.HasValue && wert.HasValue)
            {
                // Rounding drops trailing zeros, for example 2.50 with 2 places shows as "2.5",
                // not "2.50".
                return Math.Round((double)wert, anzahlNachkommastellen).ToString(CultureInfo.CurrentCulture);
            }
            return string.Empty;

        }

        /// <summary>
        /// Konvertiert die Kommawerte nach Kultur-Info in zeichenkette
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        public static string doubleNullableToString(double? wert, CultureInfo kulturInfo)
        {
            if (wert.HasValue)
            {
                return wert.Value.ToString(kulturInfo);
            }
            return string.Empty;

        }

        /// <summary>
        /// Übergebe eine nullable Double Value
        /// Rückgabe wird vom double dem entsprechenden Wert bzw der 0
        /// </summary>
        /// <param name="doubleNullable"></param>
        /// <returns></returns>
        public static double doubleNullableToDouble(double? doubleNullable)
        {
            double zahlenwert = 0;
            if (doubleNullable.HasValue && doubleNullable.HasValue)
            {
                zahlenwert = (double)doubleNullable;
            }
            return zahlenwert;
        }

        /// <summary>
        /// Wandelt eine Zeichenkette in eine boolsche variable um
        /// Wert des SQLite ist integer, in der Prüfung sind jedoch .T. und true bekannt
        /// da aber C# bool auch als ganzen Wert speichert sind nur die Prüfungen auf true entscheidend
        /// </summary>
        /// <param name="zeichenkette"></param>
        /// <returns></returns>
        public static bool stringToBool(string zeichenkette)
        {
            // Compares against the lower-case text of true, which is "true". A null argument
            // throws.
            if (zeichenkette.ToLower() == Convert.ToBoolean(true).ToString().ToLower())
            {
                return true;
            }
            else if (zeichenkette.ToUpper() == ".T.")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Integer in Boolean wandeln
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        public static bool intToBool(int wert)
        {
            Boolean rueckgabeWert = false;
            // Only exactly 1 is true. Other non-zero values, such as 2 or -1, are false.
            if (wert.Equals(1))
            {
                rueckgabeWert = true;
            }
            return rueckgabeWert;
        }

        /// <summary>
        /// Bool in int umwandeln
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        public static int boolToInt(Boolean wert)
        {
            int rueckgabeWert = 0;
            if (wert)
            {
                rueckgabeWert = 1;
            }
            return rueckgabeWert;
        }

        #endregion

        /// <summary>
        /// Wandelt die Bytzeanzahl in einen lesbaren Wert um
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string formatiereBytes(Int64 bytes)
        {
            int order = 0;
            double result = bytes;

            // Values up to and including 1024 keep order 0 and are shown unchanged.
            if (bytes > 1024)
            {
                order = 0;
                // Example: 1536 gives the loop result 1.5 and order 1, so the output is "1.5"
                // followed by the byteEinheiten member with value 1.
                while (bytes / 1024 > 0)
                {
                    // The result is taken before the integer division, so the fraction of the last
                    // step is kept.
                    result = (double)bytes / 1024.0;
                    order++;
                    bytes /= 1024;
                }
            }

            // The unit name comes from the enum member name with the value order.
            return String.Format("{0:0.##}{1}", result, " " + ((byteEinheiten)order).ToString());
        }

        /// <summary>
        /// Achtung funktioniert nur bei deutsch eingestelltem Rechner
        /// </summary>
        /// <param name="datum"></param>
        /// <returns></returns>
        public static string umwandlungKulturDatumIntern(string datum)
        {
            // Datum kann nur in deutscher Kultur und in anderweitiger Kultur eine DateTime Variable werden
            DateTime geaenderteDatum;
            // The text is read as a German date and written back in the current culture's short
            // date format. Text that cannot be parsed is returned unchanged.
            if (DateTime.TryParse(datum, (new CultureInfo("de-DE")), DateTimeStyles.None, out geaenderteDatum))
            {
                return geaenderteDatum.ToShortDateString();
            }
            return datum;
        }

        /// <summary>
        /// Wandelt die Kommawerte nach einsprachig text in die zeichenkette um
        /// gemäß dem programmeigenen Kulturtyp.
        /// erkennt Laborkommazahlen an < und >
        /// </summary>
        /// <param name="wert"></param>
        /// <param name="zahl">Prüfung auf ohne Komma eine zahl vorhanden,
        /// Wert für Leertext Treppentext in winLab fordert Prüfung auf Numerisch ohne Komma</param>
        /// <returns></returns>
        public static string umwandlungKultur(string wert, Boolean leerzeichenPruefung)
        {
            // Behandlung für das winLab einzelverfahren
            if (wert.StartsWith("<") || wert.StartsWith(">"))
            {
                return umwandlungKulturLaborwert(wert, leerzeichenPruefung);
            }
            return umwandlungKultur(wert, leerzeichenPruefung, false);
        }

        /// <summary>
        /// Provisorische Behandlung für Laborwerte mit vorangestelltem Zeichen
        /// </summary>
        /// <param name="wert"></param>
        /// <param name="leerzeichenPruefung"></param>
        /// <returns></returns>
        public static string umwandlungKulturLaborwert(string wert, bool leerzeichenPruefung)
        {
            // Keeps the first character, < or >, and puts it back in front of the converted rest.
            String zeichfuerWegkuerzungMerken = wert.Substring(0, 1);
            String strAnzeige = umwandlungKultur(wert.Substring(1), leerzeichenPruefung, false);
            return zeichfuerWegkuerzungMerken + strAnzeige;
        }

        /// <summary>
        /// Wandelt die Kommazahlen nach der Kultur um
        /// Überprüft dabei auf Werte mit Wert / Wert und Wert Wert
        /// Wert und Wert Wert bedeuten Referenzwerte wie z.B. 8,0 / 13,4 und 5,2 10,2
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        public static string umwandlungKultur(string wert, Boolean leerzeichenPruefung, bool behalteNachkommastellen)
        {
            // Prüfung auf Wert / Wert
            if (wert.Contains(" / "))
            {
                // The split is on '/' and each part is trimmed. Example: "8.0 / 13.4" becomes "8 /
                // 13,4" under de-DE.
                String[] wertSplitStr = wert.Split('/');
                for (int index = 0; index < wertSplitStr.Length; index++)
                {
                    wertSplitStr[index] = umwandlungKulturIntern(wertSplitStr[index].ToString().Trim(), behalteNachkommastellen);
                }
                wert = string.Join(" / ", wertSplitStr);
            }
            // Prüfung auf Wert und Wert
            else if (leerzeichenPruefung && wert.Contains(" "))
            {
                // Splits on single spaces, so two spaces in a row give an empty part, which stays
                // empty.
                String[] wertSplitLeerzeichenStr = wert.Split(' ');
                for (int index = 0; index < wertSplitLeerzeichenStr.Length; index++)
                {
                    wertSplitLeerzeichenStr[index] = umwandlungKulturIntern(wertSplitLeerzeichenStr[index], behalteNachkommastellen);
                }
                wert = string.Join(" ", wertSplitLeerzeichenStr);
            }
            else
            {
                wert = umwandlungKulturIntern(wert, behalteNachkommastellen);
            }
            return wert;
        }

        private static string umwandlungKulturIntern(string wert, bool behalteNachkommastellen)
        {
            var wertNachkommaStellen = String.Empty;
            if (behalteNachkommastellen)
            {
                // The format is counted from the input, so "12.50" keeps two decimals as "F2".
                wertNachkommaStellen = FormatDezimalstellen(wert);
            }
            // Konvertierte Werte mit
            Double geaenderteZahl = 0;
            // sollte vom Client eine kultur mit "." kommen können 
            if (testeUmrechnungZahlKulturEnglisch(wert, out geaenderteZahl))
            {
                wert = Umrechner.doubleToString(geaenderteZahl, wertNachkommaStellen);
            }
            // wert aus einer wandelbaren Zahl in aktueller Kultur
            else if (!CultureInfo.CurrentCulture.Equals(new CultureInfo("en-GB")))
            {
                if (testeUmrechnungZahlKultur(wert, CultureInfo.CurrentCulture, out geaenderteZahl))
                {
                    wert = Umrechner.doubleToString(geaenderteZahl, wertNachkommaStellen);
                }
            }

            // Text that neither culture can parse, such as a word, is returned unchanged.
            return wert;
        }

        /// <summary>
        /// Versuche die Zahl in der EnglischenKultur umzuwandeln, falls erfolgreich Rückgabewert true und die Zahl im Rückgabewert auszulesen.
        /// </summary>
        /// <param name="wert"></param>
        /// <param name="ergebnis"></param>
        /// <returns></returns>
        public static bool testeUmrechnungZahlKulturEnglisch(string wert, out Double ergebnis)
        {
            return testeUmrechnungZahlKultur(wert, new CultureInfo("en-GB"), out ergebnis);
        }

        /// <summary>
        /// Versuche die Zahl in der Anzeigekultur umzuwandeln, falls erfolgreich Rückgabewert true und die Zahl im Rückgabewert auszulesen.
        /// </summary>
        /// <param name="wert"></param>
        /// <param name="kultur"></param>
        /// <param name="ergebnis"></param>
        /// <returns></returns>
        public static bool testeUmrechnungZahlKultur(string wert, CultureInfo kultur,  out Double ergebnis)
        {
            // Thousands separators and leading white space are not allowed, so "1,234" fails under
            // en-GB.
            return Double.TryParse(wert, NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, kultur, out ergebnis);
        }

        /// <summary>
        /// Wandle Punktanzahl in Zentimeter um
        /// 1cm = 28,34646 Punkt
        /// 1 inch entspricht 72 pt (72 Punkt 1Zoll
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        public static double PunktZuZentimeter(double wert)
        {
            // 1 pt is 1/72 inch, and 2.54 / 72 gives about 0.0352778 cm per point.
            return wert * 0.0352778;
        }

        /// <summary>
        /// Wandle Punktanzahl in Inch um
        /// </summary>
        /// <param name="wert"></param>
        /// <returns></returns>
        public static double PunktZuInch(double wert)
        {
            // 1/72 gives about 0.0138889 inch per point.
            return wert * 0.0138889;
        }

        /// <summary>
        /// Prüfe auf Nachkommastellen und erstelle Anzeige-String
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string FormatDezimalstellen(string value)
        {
            bool decimalPointFound = false;
            int decimalPlaces = 0;

            foreach (char c in value)
            {
                // '.' and ',' count as the decimal point. Example: "3.125" or "3,125" gives "F3",
                // and text without either gives "F0".
                if (c == '.' || c == ',')
                {
                    decimalPointFound = true;
                }
                else if (decimalPointFound)
                {
                    decimalPlaces++;
                }
            }

            return "F" + decimalPlaces.ToString();
        }
    }
}
