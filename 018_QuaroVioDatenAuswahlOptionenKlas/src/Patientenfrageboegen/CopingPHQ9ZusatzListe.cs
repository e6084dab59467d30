/*
 * Collection type for CopingPHQ9Zusatz options, serialized as the XML collection "optionenCoping"
 * with no namespace.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Allgemein;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen
{
    [CollectionDataContract(Name = "optionenCoping", Namespace = "")]
    public class CopingPHQ9ZusatzListe : List<CopingPHQ9Zusatz>
    {
    }

}
