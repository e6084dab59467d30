/*
 * Watchdog status message with three settable values: the message kind, a numeric progress figure
 * and a progress text about patients.
 */
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Allgemein.Austausch
{
    public class AustauschWatchdogBenachrichtigung
    {
        private AuflistungenWatchdog.artNachricht _nachrichtArt;
        private double _fortschritt;
        private string _fortschrittPatienten;
        public AuflistungenWatchdog.artNachricht nachrichtArt
        {
            get { return _nachrichtArt; }
            set { _nachrichtArt = value; }
        }
        public double fortschritt
        {
            get { return _fortschritt; }
            set { _fortschritt = value; }
        }
        public string fortschrittPatienten
        {
            get { return _fortschrittPatienten; }
            set { _fortschrittPatienten = value; }
        }
        /// <summary>
        /// Leaves the kind at the enum default, the progress at 0 and the text null until the
        /// properties are set.
        /// </summary>
        public AustauschWatchdogBenachrichtigung()
        { }
    }
}
