/*
 * Renders a double field value as an unquoted SQL numeric literal for a default-content record,
 * under the column name in feld.
 */
using System.Globalization;

namespace QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank.Werte
{
    public class InitialisierungInhaltDatenbankWertKommaZahl : IInitialisierungInhaltDatenbankWert
    {
        public string feld { get; }

        private readonly double _wert;

        public InitialisierungInhaltDatenbankWertKommaZahl(string nameParameter, double wert)
        {
            this.feld = nameParameter;
            this._wert = wert;
        }

        /// <summary>
        /// SQL verlangt den Punkt als Dezimaltrennzeichen, unabhängig von der Spracheinstellung.
        /// </summary>
        public string HoleWertSQL()
        {
            // For example, 2.5 yields 2.5, not the 2,5 a German locale gives. Inside the
            // comma-joined VALUES list, 2,5 would be read as two separate values.
            return this._wert.ToString(CultureInfo.InvariantCulture);
        }
    }
}
