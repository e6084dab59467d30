using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using QuaroVio.Konstanten;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// Bereinigt XML-Daten (Ergebnis der Datenbank, Exportdateien) von Steuerzeichen, die ein
    /// XML-Leser nicht annimmt (z. B. &amp;#x3; oder &amp;#x1e;)
    /// </summary>
    public class Datenstrom
    {
        /// <summary>
        /// Zeichenreferenz in Hex-Schreibweise, mit oder ohne führende Nullen
        /// </summary>
        private static readonly Regex ZEICHENREFERENZ = new Regex("&#x0*([0-9A-Fa-f]{1,6});", RegexOptions.Compiled);

        /// <summary>
        /// Kopiert den Quellstrom (UTF-8) in den Zielstrom und entfernt dabei die Steuerzeichen aus
        /// Sonstige.LISTEASCIIAUSSCHLUSS, als Zeichenreferenz wie als Zeichen. Der Zielstrom steht
        /// danach am Anfang, damit er gleich gelesen werden kann.
        /// </summary>
        /// <param name="quelle">Strom mit den XML-Daten</param>
        /// <param name="ziel">Strom, in den die bereinigten Daten geschrieben werden</param>
        public void entferneSonderzeichenAusStrom(Stream quelle, Stream ziel)
        {
            string text;

            using (StreamReader leser = new StreamReader(quelle, Encoding.UTF8, true, 4096, true))
            {
                text = leser.ReadToEnd();
            }

            text = ZEICHENREFERENZ.Replace(text, treffer =>
            {
                int zeichen = int.Parse(treffer.Groups[1].Value, NumberStyles.HexNumber);

                return zeichen < 256 && Sonstige.LISTEASCIIAUSSCHLUSS.Contains((byte)zeichen) ? string.Empty : treffer.Value;
            });

            text = new string(text.Where(zeichen => zeichen >= 256 || !Sonstige.LISTEASCIIAUSSCHLUSS.Contains((byte)zeichen)).ToArray());

            byte[] daten = new UTF8Encoding(false).GetBytes(text);
            ziel.Write(daten, 0, daten.Length);

            if (ziel.CanSeek)
            {
                ziel.Seek(0, SeekOrigin.Begin);
            }
        }
    }
}
