/*
 * Reads the IIEF5 options from the XML store "Neuropathie.IIEF5", either all of them or the one
 * whose speicherWert equals a given value; each option also carries wertBerechnung from
 * NeuropathieFragebogenBasis.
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
    public class IIEF5 : NeuropathieFragebogenBasis
    {
        public static IIEF5Liste ladeListe()
        {
            DatenbehaelterXml<IIEF5Liste, IIEF5> datenspeicher = new DatenbehaelterXml<IIEF5Liste, IIEF5>
            {
                xmlDatei = @"Neuropathie.IIEF5",
            };
            return datenspeicher.ladeListe();
        }

        /// <summary>
        /// Builds a new container per call and matches speicherWert exactly and case-sensitively;
        /// the result is whatever ladeDatensatz returns for that predicate.
        /// </summary>
        public static IIEF5 holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<IIEF5Liste, IIEF5> datenspeicher = new DatenbehaelterXml<IIEF5Liste, IIEF5>
            {
                xmlDatei = @"Neuropathie.IIEF5",
                predictorElement = x => (x.speicherWert == wertSpeicherung),
            };
            return datenspeicher.ladeDatensatz();
        }

    }

    [CollectionDataContract(Name = "optionenFragebogen", Namespace = "")]
    public class IIEF5Liste : List<IIEF5>
    {
    }
}
