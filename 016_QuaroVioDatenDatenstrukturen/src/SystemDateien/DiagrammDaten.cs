/*
 * Holds one chart point, a category label and a numeric value, and raises PropertyChanged naming
 * the changed property on every assignment so bound views can refresh.
 */
using System.ComponentModel;


namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    public class DiagrammDaten : INotifyPropertyChanged
    {
        string _kategorie;
        double _wert;

        public string kategorie
        {
            set
            {
                _kategorie = value;
                // The event name matches the lowercase property name, which name-based bindings
                // rely on.
                HinweisEigenschaftGeaendert("kategorie");
            }
            get => _kategorie;
        }
        
        public double Value
        {
            set
            {
                _wert = value;
                HinweisEigenschaftGeaendert("Value");
            }
            get => _wert;
        }
        
        public DiagrammDaten(string kat, double w)
        {
            kategorie = kat;
            Value = w;
        }
        
        protected void HinweisEigenschaftGeaendert(string eigenschaft)
        {
            // With no subscribers the handler is null and nothing is raised.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(eigenschaft));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
