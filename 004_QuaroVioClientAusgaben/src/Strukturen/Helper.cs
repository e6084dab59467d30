using System;
using System.IO;
using System.Windows.Xps.Packaging;

namespace QuaroVio.Client.Ausgaben.Strukturen
{
    /// <summary>
    /// Hilfsfunktionen für das Lesen einer XPS-Datei (BerichtDatei.alsRTFSpeichern): Schriften der
    /// Seiten auf die Platte schreiben und ihre Pfade im Seiten-XAML ersetzen
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Dateiname (letzter Pfadteil) einer Ressource des XPS-Pakets
        /// </summary>
        public static string GetFileName(Uri uri)
        {
            return Path.GetFileName(uri.OriginalString);
        }

        /// <summary>
        /// Schreibt die Schrift in die Datei; eine verschleierte Schrift (obfuscated font, XPS-Spezifikation)
        /// wird dabei entschlüsselt: die ersten 32 Bytes sind mit der GUID aus dem Dateinamen verknüpft
        /// </summary>
        public static void SaveToDisk(XpsFont font, string dateiname)
        {
            using (Stream quelle = font.GetStream())
            {
                byte[] daten = new byte[quelle.Length];
                int gelesen = 0;
                while (gelesen < daten.Length)
                {
                    int anzahl = quelle.Read(daten, gelesen, daten.Length - gelesen);
                    if (anzahl == 0)
                    {
                        break;
                    }
                    gelesen += anzahl;
                }

                if (font.IsObfuscated)
                {
                    Guid guid = new Guid(Path.GetFileNameWithoutExtension(font.Uri.OriginalString));
                    byte[] schluessel = new byte[16];
                    // der Schlüssel ist die GUID als Zeichenkette, Bytes in umgekehrter Reihenfolge
                    string guidText = guid.ToString("N");
                    for (int i = 0; i < 16; i++)
                    {
                        schluessel[i] = Convert.ToByte(guidText.Substring(30 - 2 * i, 2), 16);
                    }
                    for (int i = 0; i < 32 && i < daten.Length; i++)
                    {
                        daten[i] ^= schluessel[i % 16];
                    }
                }

                File.WriteAllBytes(dateiname, daten);
            }
        }

        /// <summary>
        /// Ersetzt im XML den Wert des Attributs (attribut="alterWert") durch den neuen Wert
        /// </summary>
        public static string ReplaceAttribute(string xml, string attribut, string alterWert, string neuerWert)
        {
            return xml.Replace(attribut + "=\"" + alterWert + "\"", attribut + "=\"" + neuerWert + "\"");
        }
    }
}
