using QuaroVio.Allgemein.Allgemein;
using System.ComponentModel;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte
{
    /// <summary>
    /// dieses Interface muss angewendet werden, wenn die Klasse
    /// in der PatientenEingabe auf Veränderungen reagieren will
    /// das bedeutet sobald sich dieser Wert in einer 
    /// Patienten Eingabe Maske ändert, wird das Modell für
    /// die Patienten Eingabe benachrichtigt und kann agieren
    /// </summary>
    public interface ILaborwert : INotifyPropertyChanged
    {
        /// <summary>
        /// EinheitStandard and EinheitEingabe are kept separately, so a value can be entered in
        /// another unit than the standard one.
        /// </summary>
        string EinheitStandard { get; set; }

        string EinheitEingabe { get; set; }

        /// <summary>
        /// The entered value is kept as text, as it was typed into the form.
        /// </summary>
        string WertEingabe { get; set; }

        string Beschriftung { get; set; }
    }
}
