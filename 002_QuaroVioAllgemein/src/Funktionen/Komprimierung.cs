using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// Komprimiert Zeichenketten (Aufgaben- und Ergebnis-XML) für die Übertragung zwischen
    /// Client und Server: UTF-8, GZip, Base64
    /// </summary>
    public static class Komprimierung
    {
        /// <summary>
        /// Komprimiert eine Zeichenkette
        /// </summary>
        /// <param name="zeichenkette">Die zu komprimierende Zeichenkette</param>
        /// <returns>Komprimierte Zeichenkette (Base64)</returns>
        public static string komprimiereZeichenkette(string zeichenkette)
        {
            if (string.IsNullOrEmpty(zeichenkette))
            {
                return zeichenkette;
            }
            byte[] daten = Encoding.UTF8.GetBytes(zeichenkette);
            using (MemoryStream ziel = new MemoryStream())
            {
                using (GZipStream komprimierer = new GZipStream(ziel, CompressionMode.Compress))
                {
                    komprimierer.Write(daten, 0, daten.Length);
                }
                return Convert.ToBase64String(ziel.ToArray());
            }
        }

        /// <summary>
        /// Entpackt eine mit komprimiereZeichenkette komprimierte Zeichenkette
        /// </summary>
        /// <param name="zeichenkette">Komprimierte Zeichenkette (Base64)</param>
        /// <returns>Die ursprüngliche Zeichenkette</returns>
        public static string dekomprimiereZeichenkette(string zeichenkette)
        {
            if (string.IsNullOrEmpty(zeichenkette))
            {
                return zeichenkette;
            }
            using (MemoryStream quelle = new MemoryStream(Convert.FromBase64String(zeichenkette)))
            using (GZipStream entpacker = new GZipStream(quelle, CompressionMode.Decompress))
            using (StreamReader leser = new StreamReader(entpacker, Encoding.UTF8))
            {
                return leser.ReadToEnd();
            }
        }
    }
}
