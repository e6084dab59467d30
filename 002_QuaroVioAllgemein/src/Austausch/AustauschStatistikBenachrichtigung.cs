/*
 * Carries one statistics notice: a numeric fortschritt, an int kategorie, a kind from
 * AuflistungenStatistik.artNachricht and a nachricht text. Every property plainly gets and sets
 * its field.
 */
using System.ServiceModel;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Allgemein.Austausch
{
    public class AustauschStatistikBenachrichtigung
    {
        /// <summary>
        /// Stored as given; this class enforces no range or scale.
        /// </summary>
        private double _fortschritt;
        /// <summary>
        /// An int with no enum or bounds here, so its meaning depends on how it is set and read
        /// elsewhere.
        /// </summary>
        private int _kategorie;
        private AuflistungenStatistik.artNachricht _nachrichtArt;
        private string _nachricht;

        public double fortschritt
        {
            get => _fortschritt;
            set => _fortschritt = value;
        }

        public int kategorie
        {
            get => _kategorie;
            set => _kategorie = value;
        }

        public AuflistungenStatistik.artNachricht nachrichtArt
        {
            get => _nachrichtArt;
            set => _nachrichtArt = value;
        }

        public string nachricht
        {
            get => _nachricht;
            set => _nachricht = value;
        }
    }
}
