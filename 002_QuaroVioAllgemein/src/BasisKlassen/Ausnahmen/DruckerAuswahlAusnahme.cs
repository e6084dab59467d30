/*
 * Exception carrying a display text and a heading. The text lives in meldung rather than in the
 * base Message, so readers use the properties.
 */
using System;

namespace QuaroVio.Allgemein.BasisKlassen.Ausnahmen
{
    public class DruckerAuswahlAusnahme : Exception
    {
        private string _meldung;
        /// <summary>
        /// The empty default is replaced by whatever the constructor receives, including null.
        /// </summary>
        private string _ueberschrift = string.Empty;
        public string meldung
        {
            get { return _meldung; }
            set { _meldung = value; }
        }
        public string Ueberschrift
        {
            get { return _ueberschrift; }
            set { _ueberschrift = value; }
        }
        public DruckerAuswahlAusnahme(string meldungAnzeige, string ueberschrift)
        {
            this.meldung = meldungAnzeige;
            Ueberschrift = ueberschrift;
        }
    }
}
