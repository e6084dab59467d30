/*
 * Exception whose Message is assembled from whichever of gender, feature and XML file name were
 * given.
 */
using System;
using System.Collections.Generic;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

namespace QuaroVio.Allgemein.BasisKlassen.Ausnahmen
{
    public class ReferenzListeAusnahme :Exception
    {

        private string _meldung;

        public string Meldung
        {
            get { return _meldung; }
            set { _meldung = value; }
        }
        public override string Message
        {
            get { return Meldung; }
        }
        
        /// <summary>
        /// Parts follow the order gender, feature, XML file regardless of parameter order, and
        /// empty ones are skipped. For example, merkmal "Gewicht" and geschlechtKurz "w" with no
        /// file give "Geschlecht: w; Merkmal: Gewicht", and all empty gives "".
        /// </summary>
        public ReferenzListeAusnahme(string merkmal, string geschlechtKurz, string xmlReferenzwert)
        {
            List<string> ausgabeFehler = new List<string>();
            string meldung = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(geschlechtKurz))
                {
                    ausgabeFehler.Add("Geschlecht: " + geschlechtKurz);
                }
                if (!string.IsNullOrEmpty(merkmal))
                {
                    ausgabeFehler.Add("Merkmal: " + merkmal);
                }
                if (!string.IsNullOrEmpty(xmlReferenzwert))
                {
                    ausgabeFehler.Add("XML-Datei: " + xmlReferenzwert);
                }
                meldung = string.Join("; ", ausgabeFehler);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
            Meldung = meldung;
        }
    }
}
