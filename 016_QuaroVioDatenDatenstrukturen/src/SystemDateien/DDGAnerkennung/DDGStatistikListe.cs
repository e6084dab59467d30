/*
 * Collection type for statistics rows, with root element name VFPData and no XML namespace.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.DDGAnerkennung
{
    [System.Runtime.Serialization.CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class DDGStatistikListe : List<DDGStatistik>
    {
    }
}
