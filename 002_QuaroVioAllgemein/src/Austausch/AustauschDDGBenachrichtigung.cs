/*
 * Carries one notice made of a kind from AuflistungenDdgAnerkennung.artNachricht, a numeric
 * fortschritt and a fortschrittPatienten text. The properties only get and set their fields, with
 * no checks.
 */
using System.ServiceModel;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Allgemein.Austausch
{
    public class AustauschDDGBenachrichtigung
    {
        private AuflistungenDdgAnerkennung.artNachricht _nachrichtArt;
        /// <summary>
        /// No range is enforced here, so the scale of the value is up to whoever fills it.
        /// </summary>
        private double _fortschritt;
        private string _fortschrittPatienten;

        public AuflistungenDdgAnerkennung.artNachricht nachrichtArt
        {
            get => _nachrichtArt;
            set => _nachrichtArt = value;
        }

        public double fortschritt
        {
            get => _fortschritt;
            set => _fortschritt = value;
        }

        public string fortschrittPatienten
        {
            get => _fortschrittPatienten;
            set => _fortschrittPatienten = value;
        }
    }
}
