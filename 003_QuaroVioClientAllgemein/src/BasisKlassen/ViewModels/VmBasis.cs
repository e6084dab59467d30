using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace QuaroVio.Client.Allgemein.BasisKlassen.ViewModels
{
    /// <summary>
    /// Basis aller Viewmodels: Änderungsmeldung an die Ansicht und der Text der Statusleiste.
    /// </summary>
    public abstract class VmBasis : INotifyPropertyChanged
    {
        private string _statusBarText = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Text der Statusleiste, den die Verhalten der Steuerelemente setzen
        /// </summary>
        public string statusBarText
        {
            get { return _statusBarText; }
            set
            {
                if (_statusBarText != value)
                {
                    _statusBarText = value;
                    HinweisEigenschaftGeaendert(nameof(statusBarText));
                }
            }
        }

        protected void HinweisEigenschaftGeaendert([CallerMemberName] string eigenschaft = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(eigenschaft));
        }
    }
}
