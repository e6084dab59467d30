using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    /// <summary>
    /// Serialized as a root element named VFPData with no XML namespace.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class ListeDiagnosen : List<Diagnose>
    {
        private bool _anzeigeKombiniert;
        /// <summary>
        /// Wird dieser Wert auf true gesetzt, wird die Anzeige auf die kombinierte Anzeige
        /// aus Diagnose und Anlass zur Untersuchung steuern
        /// </summary>
        public bool anzeigeKombiniert { get { return _anzeigeKombiniert; } set { _anzeigeKombiniert = value; } }

        /// <summary>
        /// Gibt die Sichtbarkeit des Anzeigefeldes
        /// Kombination aus Diagnose und Anlass zur Untersuchung setzen
        /// </summary>
        public Visibility sichtbarkeitAnzeigeTyp
        {
            get
            {
                // Collapsed rather than Hidden, so the field takes no layout space when not
                // combined.
                if (!anzeigeKombiniert) return Visibility.Collapsed;
                else return Visibility.Visible;
            }
        }
    }
}
