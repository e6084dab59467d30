/*
 * Turns a DateTime into a quoted SQL date literal for the VALUES list of a default-content record,
 * under the column name in feld. The time of day is dropped.
 */
using System;
using System.Globalization;

namespace QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank.Werte
{
    public class InitialisierungInhaltDatenbankWertDatum : IInitialisierungInhaltDatenbankWert
    {
        public string feld { get; }

        private readonly DateTime _wert;

        public InitialisierungInhaltDatenbankWertDatum(string nameParameter, DateTime wert)
        {
            this.feld = nameParameter;
            this._wert = wert;
        }

        public string HoleWertSQL()
        {
            // Invariant culture keeps the fixed yyyy-MM-dd pattern and ASCII digits whatever the
            // machine's locale is.
            return "'" + this._wert.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'";
        }
    }
}
