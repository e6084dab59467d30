/*
 * Collection type used to load and save summary profiles. Its data contract name is "VFPData".
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung
{
    /// <summary>
    /// Liste alles vorhandenen Zusammenfassungprofile
    /// </summary>
    [CollectionDataContract(Name = XMLELEMENT, Namespace = "")]
    public class ZusammenfassungProfilListe : List<ZusammenfassungProfil>
    {
        private const string XMLELEMENT = "VFPData";
    }
}
