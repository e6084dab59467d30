using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Basisklasse der Datenklassen: Datenvertrag ohne eigene Felder und Benachrichtigung bei
    /// Änderung einer Eigenschaft
    /// </summary>
    [DataContract(Namespace = "")]
    public class BasisDaten : IBasisDaten, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Meldet die Änderung der Eigenschaft (ohne Angabe die aufrufende Eigenschaft)
        /// </summary>
        protected void HinweisEigenschaftGeaendert([CallerMemberName] string eigenschaft = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(eigenschaft));
        }
    }
}
