using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    /// <summary>
    /// Doctor list serialized under the data contract name VFPData with an empty namespace.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class BetreuenderArztListe : List<QuaroVio.Daten.Datenstrukturen.Patientendaten.BetreuenderArzt>
    {
        /// <summary>
        /// Konstruktor für die Vererbung
        /// </summary>
        public BetreuenderArztListe()
        {
        }

        /// <summary>
        /// Sortiert die Liste nach der Bezeichnung
        /// </summary>
        public void sortiereBezeichnung()
        {
            Sort((a, b) =>
            a.bezeichnungArzt.CompareTo(b.bezeichnungArzt));
        }

        /// <summary>
        /// Prüft ob der gesuchte Arzt bereits in der Liste vorhanden ist
        /// </summary>
        /// <param name="betreuenderArzt">Arzt, der gesucht wird</param>
        /// <returns>Betreuender ARzt, wenn NULL dann nicht vorhanden in der Liste und muss hinzugefügt werden falls er angelegt wird</returns>
        public QuaroVio.Daten.Datenstrukturen.Patientendaten.BetreuenderArzt betreuenderArztVorhanden(QuaroVio.Daten.Datenstrukturen.Patientendaten.BetreuenderArzt betreuenderArzt)
        {
            // Matched by name only, which is case-sensitive; null means it is not in the list.
            return this.Where(x => x.bezeichnungArzt == betreuenderArzt.bezeichnungArzt).FirstOrDefault();
        }
    }
}
