/*
 * Serializable list of unit definitions, written as a collection named VFPData, that can order its
 * entries by date.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [CollectionDataContractAttribute(Name="VFPData", Namespace="")]
    public class EinheitParameterListe : List<EinheitParameter>
    {
       /// <summary>
       /// Compares b to a, so the newest datumEinheit comes first; List.Sort is not stable, so
       /// entries with equal dates may change places.
       /// </summary>
       public void sortiereDatum()
        {
            this.Sort((a, b) => (b.datumEinheit.CompareTo(a.datumEinheit)));
        }
    }
}
