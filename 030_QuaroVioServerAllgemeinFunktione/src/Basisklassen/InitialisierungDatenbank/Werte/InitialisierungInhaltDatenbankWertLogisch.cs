/*
 * Renders a bool field value as an unquoted PostgreSQL boolean literal, under the column name in
 * feld.
 */
namespace QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank.Werte
{
    public class InitialisierungInhaltDatenbankWertLogisch : IInitialisierungInhaltDatenbankWert
    {
        public string feld { get; }

        private readonly bool _wert;

        public InitialisierungInhaltDatenbankWertLogisch(string nameParameter, bool wert)
        {
            this.feld = nameParameter;
            this._wert = wert;
        }

        public string HoleWertSQL()
        {
            // Fixed lowercase text is used instead of bool.ToString, which would give True or
            // False.
            return this._wert ? "true" : "false";
        }
    }
}
