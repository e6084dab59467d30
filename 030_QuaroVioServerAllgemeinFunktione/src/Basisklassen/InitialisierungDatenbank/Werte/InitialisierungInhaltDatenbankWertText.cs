using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Server.Allgemein.Basisklassen.InitialisierungDatenbank.Werte
{
    public class InitialisierungInhaltDatenbankWertText : IInitialisierungInhaltDatenbankWert
    {
        public string feld { get; }

        private readonly string _wert;

        private readonly bool _istSchluesselSprachdatei;

        private readonly string _anhang;

        /// <summary>
        /// Text eines Feldes; ist istSchluesselSprachdatei gesetzt, ist wert ein WB-Schlüssel, dessen
        /// Text aus der Sprachdatei geladen wird, und anhang wird unverändert angefügt.
        /// </summary>
        public InitialisierungInhaltDatenbankWertText(string nameParameter, string wert, bool istSchluesselSprachdatei = false, string anhang = "")
        {
            this.feld = nameParameter;
            this._wert = wert;
            this._istSchluesselSprachdatei = istSchluesselSprachdatei;
            this._anhang = anhang;
        }

        public string HoleWertSQL()
        {
            string text = this._istSchluesselSprachdatei ? SprachDateien.ladeZeichenKettenServer(this._wert) + this._anhang : this._wert;
            return "'" + text.Replace("'", "''") + "'";
        }
    }
}
