/*
 * Typed list of sensor options returned by HautproblemeSensor.ladeListe, grouped under the
 * contract name "optionen".
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten
{
    #region Klasse HautproblemeSensorListe
    [CollectionDataContractAttribute(Name = "optionen", Namespace = "")]
    public class HautproblemeSensorListe: List<HautproblemeSensor>
    {
    }

    #endregion
}
