/*
 * Renders an int field value as an unquoted SQL numeric literal, paired with its column name in
 * feld.
 */
using System.Globalization;

namespace QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank.Werte
{
    public class InitialisierungInhaltDatenbankWertGanzZahl : IInitialisierungInhaltDatenbankWert
    {
        public string feld { get; }

        private readonly int _wert;

        public InitialisierungInhaltDatenbankWertGanzZahl(string nameParameter, int wert)
        {
            this.feld = nameParameter;
            this._wert = wert;
        }

        public string HoleWertSQL()
        {
            // Invariant culture writes a negative value such as -5 with a plain hyphen-minus and
            // no group separators, regardless of locale.
            return this._wert.ToString(CultureInfo.InvariantCulture);
        }
    }
}
