using System;
using System.Linq;

namespace QuaroVio.Allgemein.Funktionen.Zeichenketten
{
    /// <summary>
    /// Funktionsklasse für die Ersetzung von Platzhaltern in Zeichenketten
    /// </summary>
    public class ZeichenkettenErsetzung
    {
        /// <summary>
        /// Ersetzt in einer, aus der sprachabhängigen Benachrichtigungsdatei
        /// geladenen Zeichenkette die als Parameter (params) angegebenen
        /// Werte
        /// </summary>        
        /// <param name="wbEintrag">WB-Schlüssel einer Zeichenkette, die aus der Sprachdatei geladen wird,
        /// dort existierende Platzhalter {0}, {1}, {2}... werden ersetzt</param>
        /// <param name="parameterListe">Die zu ersetzenden Werte</param>
        public static string ersetzeZeichenketteBenachrichtigung( string wbEintrag, params object[] parameterListe )
        {
            return ersetzeZeichenkette( SprachDateien.ladeZeichenKetten( wbEintrag ), parameterListe );
        }

        /// <summary>
        /// Ersetzt in einer, aus der sprach- und projektabhängigen Benachrichtigungsdatei geladenen
        /// Zeichenkette die als Parameter (params) angegebenen
        /// Werte
        /// </summary>        
        /// <param name="wbEintrag">WB-Schlüssel einer Zeichenkette, die aus der Sprachdatei und der projektabhängigen Datei geladen wird,
        /// dort existierende Platzhalter {0}, {1}, {2}... werden ersetzt</param>
        /// <param name="parameterIstSchluessel">gibt an, dass die Werte in parameterListe Wörterbuch-Schlüssel sind,
        /// so muss deren Wert aus der Datei mit geladen werden</param>
        /// <param name="parameterListe">Die zu ersetzenden Werte</param>
        public static string ersetzeZeichenketteBenachrichtigung( string wbEintrag, bool parameterIstSchluessel, params object[] parameterListe )
        {
            return ersetzeZeichenkette( SprachDateien.ladeZeichenKetten( wbEintrag ), parameterIstSchluessel,
                parameterListe );
        }

        /// <summary>
        /// Ersetzt in der Zeichenkette die als Parameter (params) angegebenen
        /// Werte
        /// </summary>        
        /// <param name="zeichenkette">Enthält die Platzhalter {0}, {1}, {2}...</param>
        /// <param name="parameterListe">Die zu ersetzenden Werte</param>
        public static string ersetzeZeichenkette( string zeichenkette, params object[] parameterListe )
        {
            return ersetzeZeichenkette( zeichenkette, false, parameterListe );
        }

        /// <summary>
        /// Ersetzt in der Zeichenkette die als Parameter (params) angegebenen Werte
        /// </summary>        
        /// <param name="zeichenkette">Enthält die Platzhalter {0}, {1}, {2}...</param>
        /// <param name="parameterIstSchluessel">gibt an, dass die Werte in parameterListe Wörterbuch-Schlüssel sind,
        /// so muss deren Wert aus der Datei mit geladen werden</param>
        /// <param name="parameterListe">Die zu ersetzenden Werte</param>
        public static string ersetzeZeichenkette( string zeichenkette, bool parameterIstSchluessel, params object[] parameterListe )
        {
            string strImBrief = zeichenkette;

            // The number of loops is the count of every '{', including any that is not a
            // placeholder, but at least the number of values.
            int anzahlParameter = Math.Max( zeichenkette.Count( i => ( i.ToString() == "{" ) ), parameterListe.Length );

            string ersetzeDurch;
            string ersetzeString;
            for ( int i = 0 ; i <= anzahlParameter - 1 ; i++ )
            {
                // Placeholders without a matching value are replaced with an empty string.
                if ( i > parameterListe.Length - 1 )
                {
                    ersetzeDurch = "";
                }
                else
                {
                    if ( parameterListe[i] == null )
                    {
                        // A null value is replaced by the localised error text.
                        ersetzeDurch = SprachDateien.ladeZeichenKetten( "wbFehlerInKlammern" );
                    }
                    else
                    {
                        ersetzeDurch = parameterIstSchluessel
                            ? SprachDateien.ladeZeichenKetten( parameterListe[i].ToString() )
                            : parameterListe[i].ToString();
                    }
                }

                ersetzeString = "{" + i + "}";

                // Replaces every occurrence of a placeholder, so {0} may appear more than once.
                strImBrief = strImBrief.Replace( ersetzeString, ersetzeDurch );
            }

            return strImBrief;
        }

        /// <summary>
        /// Ersetzt in der Zeichenkette die als Parameter (params) angegebenen
        /// Werte
        /// </summary>
        /// <param name="zeichenkette">Enthält die Platzhalter {0}, {1}, {2}...</param>
        /// <param name="parameterListe">Die zu ersetzenden Werte</param>
        public static string ersetzeZeichenketteErsetzeUeberfluessigeLeerzeichen( string zeichenkette, params object[] parameterListe )
        {
            return ersetzeUeberfluessigeLeerzeichen( ersetzeZeichenkette( zeichenkette, parameterListe ) );
        }

        /// <summary>
        /// Ersetzt in der Zeichenkette die als Parameter (params) angegebenen Werte.
        /// Ist weniger vorhanden, fehlen Platzhalter in der Zeichenkette.
        /// </summary>        
        /// <param name="zeichenkette">Enthält die Platzhalter {0}, {1}, {2}...</param>
        /// <param name="parameterListe">Die zu ersetzenden Werte</param>
        public static string ersetzeZeichenketteErsetzeNurBenoetigte( string zeichenkette, params object[] parameterListe )
        {
            string strImBrief = zeichenkette;

            // Only as many placeholders as there are values are replaced; others stay in the text.
            for ( int i = 0 ; i <= parameterListe.Length - 1 ; i++ )
            {
                // Values that are not strings are inserted in their string form; null becomes the error text.
                string tmpStr = parameterListe[i]?.ToString();
                string ersetzeDurch = tmpStr ?? SprachDateien.ladeZeichenKetten( "wbFehlerInKlammern" );

                // An empty value leaves its placeholder in place.
                if( string.IsNullOrEmpty( ersetzeDurch ) ) { continue; }

                string ersetzeString = "{" + i + "}";

                strImBrief = strImBrief.Replace(ersetzeString, ersetzeDurch);
            }

            return strImBrief;
        }

        /// <summary>
        /// Ersetzt in der Zeichenkette die als Parameter (params) angegebenen Werte.
        /// Ist weniger vorhanden, fehlen Platzhalter in der Zeichenkette.
        /// </summary>        
        /// <param name="zeichenkette">Enthält die Platzhalter {0}, {1}, {2}...</param>
        /// <param name="parameterListe">Die zu ersetzenden Werte</param>
        public static string ersetzeZeichenketteErsetzeUebrigePlatzhalter( string zeichenkette , params object[] parameterListe )
        {
            string strImBrief = zeichenkette;

            for ( int intI = 0 ; intI <= parameterListe.Length - 1 ; intI++ )
            {
                string tmpStr = parameterListe[intI]?.ToString();
                string ersetzeDurch = tmpStr ?? SprachDateien.ladeZeichenKetten( "wbFehlerInKlammern" );

                if ( string.IsNullOrEmpty(ersetzeDurch) ) { continue; }

                // Always fills the first remaining placeholder, whatever its number. The number is
                // read as one character, so {10} is not matched.
                int intPosPlatzhalter = strImBrief.IndexOf("{");

                if ( intPosPlatzhalter > -1 && strImBrief.Length > intPosPlatzhalter + 2 )
                {
                    string strWert = "{" + strImBrief.Substring( intPosPlatzhalter + 1 , 1 ) + "}";

                    strImBrief = strImBrief.Replace( strWert , ersetzeDurch );
                }
            }

            return strImBrief;
        }

        /// <summary>
        /// Ersetzt die zu viel gesetzten Leerzeichen
        /// </summary>
        /// <param name="zeichenkette">Die zu korrigierende Zeichenkette</param>
        public static string ersetzeUeberfluessigeLeerzeichen( string zeichenkette)
        {
            // Only one pass is made: four spaces become two, not one.
            return zeichenkette.Replace( "  ", " " ).Replace( " .", "." );
        }

        /// <summary>
        /// Ersetzt in einer, aus der sprachabhängigen Benachrichtigungsdatei
        /// geladenen Zeichenkette zu viel gesetzte Leerzeichen
        /// Werte
        /// </summary>        
        /// <param name="zeichenkette">WB-Schlüssel einer Zeichenkette, die aus der Sprachdatei geladen wird,
        /// dort existierende Platzhalter {0}, {1}, {2}... werden ersetzt</param>
        /// <param name="parameterListe">Die zu ersetzenden Werte</param>
        public static string ersetzeZeichenketteBenachrichtigungErsetzeUeberfluessigeLeerzeichen( string zeichenkette, params object[] parameterListe )
        {
            return ersetzeUeberfluessigeLeerzeichen( ersetzeZeichenketteBenachrichtigung( zeichenkette, parameterListe ) );
        }

        /// <summary>
        /// Verbindet die Zeichenketten in einem Array mit dem angegebenen Trennzeichen
        /// Bsp.: verbindeZeichenketten("_", "A", "B", "C") => "A_B_C"
        /// </summary>
        /// <param name="konkatZeichen">Das in den Zeichenketten enthaltene Konkatentaionszeichen</param>
        /// <param name="werte">Die zur agbfragenden Zeichenketten</param>
        public static string verbindeZeichenketten( string konkatZeichen, params string[] werte )
        {
            return String.Join( konkatZeichen, werte );
        }

        /// <summary>
        /// Verbindet die Elemente einer Auflistung
        /// Bsp.: verbindeZeichenketten("_", values) bei values = {"A", "B", "C" } => "A_B_C"
        /// </summary>
        /// <param name="konkatZeichen">Das in den Zeichenketten enthaltene Konkatentaionszeichen</param>
        /// <param name="werte">Die zur agbfragenden Zeichenketten</param>
        public static string verbindeZeichenkettenAuflistung<T>( string konkatZeichen, System.Collections.Generic.IEnumerable<T> werte )
        {
            return String.Join( konkatZeichen, werte );
        }

        /// <summary>
        /// Testet eine Zeichenkette auf eine andere Zeichenkette. Wird eine
        /// fehlende Zeile gefunden, so wird sie an die ursprüngliche
        /// Zeichenkette angehängt.
        /// </summary>
        /// <param name="original">Original, sprich in der Datenbank abzuspeichernde Zeichenkette</param>
        /// <param name="neu">Die auf Korrektheit zu prüfende Zeichenkette des bedruckten Dokuments</param>
        public static string zeichenkettenAbgleich( string original, string neu )
        {
            string[] strOriginalZeilen = { "\r\n", "\n" };

            // Both CRLF and LF are line breaks, and lines are compared exactly.
            var lstOriginalZeilen = original.Split( strOriginalZeilen, StringSplitOptions.None ).ToList();
            var lstNeueZeilen = neu.Split( strOriginalZeilen, StringSplitOptions.None ).ToList();

            foreach ( string zeile in lstNeueZeilen )
            {
                // Lines of the new text that are missing from the original are appended in order.
                // Repeated lines are added only once.
                if ( lstOriginalZeilen.FindIndex( x => x == zeile ) == -1 )
                {
                    lstOriginalZeilen.Add( zeile );
                }
            }

            return string.Join( Environment.NewLine, lstOriginalZeilen.ToArray() );
        }

        /// <summary>
        /// Fügt einer Zeichenkette erneut eine weitere hinzu, geht davon aus,
        /// dass dies dann ein Freitext ist.
        /// </summary>
        public static string fuegeFreitextHinzu( string freitext, string textNeu )
        {
            if ( !string.IsNullOrWhiteSpace( freitext ) )
            {
                freitext += Environment.NewLine;
            }
            // The separating line break is added only when the existing text is not blank.
            return freitext += textNeu;
        }
    }

    public static class ZeichenkettenVervielfaeltigung
    {
        /// <summary>
        /// Vervielfältigt eine Zeichenkette, d.h.
        /// Rückgabe : <paramref name="zeichenkette"/><paramref name="zeichenkette"/>...<paramref name="zeichenkette"/>,
        /// wobei die Anzahl der Vervielfältigungen in Anzahl angegeben wird.
        /// Bspw.:
        /// Gegeben "-", 2
        /// Rückgabe "--"
        /// </summary>
        public static string vervielfaeltigeZeichenkette(string zeichenkette, int anzahl)
        {
            // The whole string is repeated, so ("ab", 2) gives "abab".
            return String.Concat(Enumerable.Repeat(zeichenkette, anzahl));
        }
        public static string vervielfaeltigeZeichenkette(char zeichen, int anzahl)
        {
            return new string(zeichen, anzahl);
        }
    }

    public class ZeichenketteNumerisch
    {
        public ZeichenketteNumerisch()
        {

        }
    }

    public static class ZeichenkettenFunktionen
    {
        /// <summary>
        /// Teilt einen Freitext an den Zeilenumbrüchen auf mehrere Zeilen auf
        /// </summary>
        /// <param name="text">Der zu teilende Freitext</param>
        public static string[] SplitteTextZeilenumbruch(string text)
        {
            string[] result = {
                text
            };
            
            if (string.IsNullOrEmpty(text))
            {
                return result;
            }
            // CRLF, CR and LF each count as one line break.
            result = text.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);

            return result;
        }
    }
}
