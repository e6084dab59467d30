/*
 * Reads the IIEF5Frage4 options from the XML store "Neuropathie.IIEF5Frage4", all of them through
 * ladeListe or one by stored value through holeOption; each option also carries the integer
 * wertBerechnung from NeuropathieFragebogenBasis.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using QuaroVio.Allgemein;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Neuropathie
{
    [DataContract(Name = "optionFragebogen", Namespace = "")]
    [Serializable]
    public class IIEF5Frage4 : NeuropathieFragebogenBasis
    {
        public static IIEF5Frage4Liste ladeListe()
        {
            DatenbehaelterXml<IIEF5Frage4Liste, IIEF5Frage4> datenspeicher = new DatenbehaelterXml<IIEF5Frage4Liste, IIEF5Frage4>
            {
                xmlDatei = @"Neuropathie.IIEF5Frage4",
            };
            return datenspeicher.ladeListe();
        }

        /// <summary>
        /// The predicate is an exact, case-sensitive string comparison against speicherWert, and a
        /// fresh container is built on every call.
        /// </summary>
        public static IIEF5Frage4 holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<IIEF5Frage4Liste, IIEF5Frage4> datenspeicher = new DatenbehaelterXml<IIEF5Frage4Liste, IIEF5Frage4>
            {
                xmlDatei = @"Neuropathie.IIEF5Frage4",
                predictorElement = x => (x.speicherWert == wertSpeicherung),
            };
            return datenspeicher.ladeDatensatz();
        }

    }

    [CollectionDataContract(Name = "optionenFragebogen", Namespace = "")]
    public class IIEF5Frage4Liste : List<IIEF5Frage4>
    {
    }
}
