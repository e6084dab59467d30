/*
 * Declares a list of login error entries, serialized as a collection named VFPData with no
 * namespace.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SonstigeDaten
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class LoginFehlerListe : List<LoginFehler>
    {
    }
}
