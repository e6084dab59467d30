/*
 * Event payload for one statistics update, passed from Statistik to the subscribed sessions.
 * nachrichtArt tells which other field matters. In ueberblickStatistik, text kinds fill nachricht,
 * progress fills fortschritt and a finished category fills kategorie; the remaining fields keep
 * their default values.
 */
using AuflistungenStatistik = QuaroVio.Allgemein.Auflistungen.AuflistungenStatistik;

namespace QuaroVio.DatenDienst.DienstFunktionen
{
    public class StatistikDienstErgeignisArgument : System.EventArgs
    {
        #region Variablen

        private double _fortschritt;

        public double fortschritt
        {
            get => _fortschritt;
            set => _fortschritt = value;
        }

        private int _kategorie;

        public int kategorie
        {
            get => _kategorie;
            set => _kategorie = value;
        }

        private AuflistungenStatistik.artNachricht _nachrichtArt;

        public AuflistungenStatistik.artNachricht nachrichtArt
        {
            get => _nachrichtArt;
            set => _nachrichtArt = value;
        }

        private string _nachricht;

        public string nachricht
        {
            get => _nachricht;
            set => _nachricht = value;
        }

        #endregion
    }
}
