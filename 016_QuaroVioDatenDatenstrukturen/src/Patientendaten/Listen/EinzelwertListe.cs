using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    /// <summary>
    /// Serialized as a root element named VFPData with no XML namespace.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class EinzelwertListe : List<Einzelwert>
    {
        /// <summary>
        /// Gibt den Eintrag aus der Liste anhand des übergebenen Wertes zurück
        /// </summary>
        /// <param name="wert">Bezeichnung des Feldes, dessen Eintrag zurückgegeben werden soll</param>
        /// <returns>Eintrag aus der Liste anhand des übergebenen Wertes</returns>
        public Einzelwert HoleEintrag(string wert)
        {
            // Case-insensitive using the current culture; a null wert on either side throws.
            return this.Where(x => x.wert.ToLower().Equals(wert.ToLower())).FirstOrDefault();
        }
    }
}
