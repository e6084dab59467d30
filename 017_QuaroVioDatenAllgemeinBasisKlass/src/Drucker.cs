using System.ComponentModel;
using System.Linq;
using System.Printing;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Ein installierter Drucker in der <see cref="ListeDrucker"/>
    /// </summary>
    public class Drucker : INotifyPropertyChanged
    {
        /// <summary>
        /// Die Liste, in der höchstens ein Drucker ausgewählt ist
        /// </summary>
        private readonly ListeDrucker _listeDrucker;

        private string _bezeichnungDrucker;
        private bool _ausgewaehlt;

        /// <summary>
        /// Initalisiert eine neue Instanz der Klasse <see cref="Drucker"/>
        /// </summary>
        /// <param name="listeDrucker">Die Liste, zu der der Drucker gehört</param>
        public Drucker(ListeDrucker listeDrucker)
        {
            _listeDrucker = listeDrucker;
        }

        /// <summary>
        /// Name des Druckers (wie in PrinterSettings.InstalledPrinters)
        /// </summary>
        public string bezeichnungDrucker
        {
            get { return _bezeichnungDrucker; }
            set
            {
                _bezeichnungDrucker = value;
                HinweisEigenschaftGeaendert(nameof(bezeichnungDrucker));
            }
        }

        /// <summary>
        /// Drucker ist ausgewählt; die Auswahl der anderen Drucker der Liste wird dabei entfernt
        /// </summary>
        public bool ausgewaehlt
        {
            get { return _ausgewaehlt; }
            set
            {
                _ausgewaehlt = value;
                if (value)
                {
                    _listeDrucker?.entferneAusgewaehlt(this);
                }
                HinweisEigenschaftGeaendert(nameof(ausgewaehlt));
            }
        }

        /// <summary>
        /// Höchste Anzahl an Kopien, die der Drucker in einem Auftrag druckt
        /// </summary>
        public int MaximaleAnzahlAusdrucke
        {
            get
            {
                using (PrintQueue warteschlange = HolePrintQueue())
                {
                    return warteschlange?.GetPrintCapabilities().MaxCopyCount ?? 1;
                }
            }
        }

        /// <summary>
        /// Holt die Druckwarteschlange des Druckers
        /// </summary>
        /// <returns>Die Druckwarteschlange oder null, wenn der Drucker nicht gefunden wird</returns>
        public PrintQueue HolePrintQueue()
        {
            return new LocalPrintServer().GetPrintQueues(new[] { EnumeratedPrintQueueTypes.Local, EnumeratedPrintQueueTypes.Connections })
                .FirstOrDefault(x => x.FullName == bezeichnungDrucker);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void HinweisEigenschaftGeaendert(string eigenschaft)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(eigenschaft));
        }
    }
}
