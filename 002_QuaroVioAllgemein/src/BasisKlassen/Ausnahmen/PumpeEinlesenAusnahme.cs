/*
 * Exception for a pump import that records the import kind, its localized name and an error text,
 * and renders them into a localized notification. meldungAnzeigen tells the catcher whether a
 * notification is meant to be shown.
 */
using System;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;

namespace QuaroVio.Allgemein.BasisKlassen.Ausnahmen
{
    public class PumpeEinlesenAusnahme : Exception
    {
        /// <summary>
        /// Localized name for the import kind. It is set only by the two-argument constructor and
        /// read only by erstelleAusgabe.
        /// </summary>
        private string _artPumpe;
        private AuflistungenInsulinTherapie.artEinlesenPumpe _artEinlesen;
        private string _meldung;
        private bool _meldungAnzeigen;

        public AuflistungenInsulinTherapie.artEinlesenPumpe artEinlesen
        {
            get { return _artEinlesen; }
            set { _artEinlesen = value; }
        }
        public string meldung
        {
            get { return _meldung; }
            set { _meldung = value; }
        }
        public bool meldungAnzeigen
        {
            get { return _meldungAnzeigen; }
            set { _meldungAnzeigen = value; }
        }
        /// <summary>
        /// Marks the exception as having nothing to display, and artEinlesen and the text stay at
        /// their defaults.
        /// </summary>
        public PumpeEinlesenAusnahme()
        {
            _meldungAnzeigen = false;
        }
        public PumpeEinlesenAusnahme(AuflistungenInsulinTherapie.artEinlesenPumpe pumpeEinlesenArt, string meldungFehler)
        {
            artEinlesen = pumpeEinlesenArt;
            _artPumpe = SprachDateien.ladeWoerterbuchEintragAusEnum(pumpeEinlesenArt);
            meldung = meldungFehler;
            _meldungAnzeigen = true;
        }
        /// <summary>
        /// Inserts the localized pump name and the error text into the wbMeldungPumpeImportProblem
        /// template.
        /// </summary>
        public string erstelleAusgabe()
        {
            return ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungPumpeImportProblem",
                this._artPumpe, this.meldung);
        }
    }
}
