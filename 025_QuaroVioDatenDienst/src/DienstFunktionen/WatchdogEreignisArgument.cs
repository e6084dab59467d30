/*
 * Event payload for one watchdog notice: its kind from AuflistungenWatchdog, a numeric progress
 * value and a patient progress text. The setters do no checks, so the sender decides which fields
 * carry meaning for a given kind.
 */
namespace QuaroVio.DatenDienst.DienstFunktionen
{
    public class WatchdogEreignisArgument : System.EventArgs
    {
        #region Variablen

        private Allgemein.Auflistungen.AuflistungenWatchdog.artNachricht _nachrichtArt;

        public Allgemein.Auflistungen.AuflistungenWatchdog.artNachricht nachrichtArt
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
