/*
 * Typed list of drink options returned by Alkoholika.ladeListe. The collection contract name sets
 * the XML element the entries are grouped under.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten
{
    #region Klasse AlkoholikaListe
    [CollectionDataContractAttribute(Name = "optionenAlkohol", Namespace = "")]
    public class AlkoholikaListe: List<Alkoholika>
    {
    }

    #endregion
}
