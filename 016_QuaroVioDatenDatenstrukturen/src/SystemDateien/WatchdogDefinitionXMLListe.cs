using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Controls;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    /// <summary>
    /// Klasse für die Darstellung mehrerer <see cref="WatchdogDefinitionXML"/>.
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "optionenWatchdogDefinitionen")]
    public class WatchdogDefinitionXMLListe : List<WatchdogDefinitionXML>
    { }
}
