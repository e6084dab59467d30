/*
 * Event payload for one progress notice: a message kind from AuflistungenDdgAnerkennung, a numeric
 * progress value and a text for patient progress. All three are plain read/write properties
 * without checks, so the sender decides which of them carry meaning.
 */
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.DatenDienst.DienstFunktionen
{
    public class DDGAnerkennungEreignisArgument : System.EventArgs
    {
        #region Variablen

        private AuflistungenDdgAnerkennung.artNachricht _nachrichtArt;

        public AuflistungenDdgAnerkennung.artNachricht nachrichtArt
        {
            get => _nachrichtArt;
            set => _nachrichtArt = value;
        }

        private double _fortschritt;

        public double fortschritt
        {
            get => _fortschritt;
            set => _fortschritt = value;
        }

        private string _fortschrittPatienten;

        public string fortschrittPatienten
        {
            get => _fortschrittPatienten;
            set => _fortschrittPatienten = value;
        }

        #endregion
    }
}
