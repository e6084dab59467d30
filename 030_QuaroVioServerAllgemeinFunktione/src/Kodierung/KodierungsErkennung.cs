using System;
using System.IO;
using System.Text;

namespace QuaroVio.Server.Allgemein.Funktionen.Kodierung
{
    /// <summary>
    /// Ermittelt die Zeichenkodierung einer Datei (z.B. eines Sensorexportes), damit das
    /// Auswerteprogramm sie mit dem passenden Zeichensatz liest
    /// </summary>
    public class KodierungsErkennung
    {
        /// <summary>
        /// Erkennt die Kodierung einer Datei: zuerst an der Bytereihenfolgemarke, sonst daran, ob
        /// der Inhalt gültiges UTF-8 ist; alles andere gilt als Windows-1252
        /// </summary>
        /// <param name="pfadDatei">Pfad der Datei</param>
        /// <returns>Item1: Name der Kodierung (ohne Leerzeichen, wie ihn das Auswerteprogramm
        /// mit -k erhält), Item2: die Kodierung</returns>
        public Tuple<string, Encoding> erkenneKodierung(string pfadDatei)
        {
            byte[] inhalt = File.ReadAllBytes(pfadDatei);

            if (beginntMit(inhalt, 0xEF, 0xBB, 0xBF))
            {
                return new Tuple<string, Encoding>("utf-8-sig", new UTF8Encoding(true));
            }
            if (beginntMit(inhalt, 0xFF, 0xFE, 0x00, 0x00) || beginntMit(inhalt, 0x00, 0x00, 0xFE, 0xFF))
            {
                return new Tuple<string, Encoding>("utf-32", inhalt[0] == 0xFF ? new UTF32Encoding(false, true) : new UTF32Encoding(true, true));
            }
            if (beginntMit(inhalt, 0xFF, 0xFE) || beginntMit(inhalt, 0xFE, 0xFF))
            {
                return new Tuple<string, Encoding>("utf-16", inhalt[0] == 0xFF ? Encoding.Unicode : Encoding.BigEndianUnicode);
            }

            try
            {
                new UTF8Encoding(false, true).GetString(inhalt);
                return new Tuple<string, Encoding>("utf-8", new UTF8Encoding(false));
            }
            catch (DecoderFallbackException)
            {
                return new Tuple<string, Encoding>("cp1252", Encoding.GetEncoding(1252));
            }
        }

        private static bool beginntMit(byte[] inhalt, params byte[] marke)
        {
            if (inhalt.Length < marke.Length)
            {
                return false;
            }
            for (int i = 0; i < marke.Length; i++)
            {
                if (inhalt[i] != marke[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
