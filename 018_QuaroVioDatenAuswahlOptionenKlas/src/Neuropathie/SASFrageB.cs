/*
 * Reads the SASFrageB options from the XML store "Neuropathie.SASFrageB", all of them through
 * ladeListe or one by stored value through holeOption; each option also carries wertBerechnung
 * from NeuropathieFragebogenBasis.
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
    public class SASFrageB : NeuropathieFragebogenBasis
    {
        public static SASFrageBListe ladeListe()
        {
            DatenbehaelterXml<SASFrageBListe, SASFrageB> datenspeicher = new DatenbehaelterXml<SASFrageBListe, SASFrageB>
            {
                xmlDatei = @"Neuropathie.SASFrageB",
            };
            return datenspeicher.ladeListe();
        }

        /// <summary>
        /// The predicate is an exact, case-sensitive string comparison against speicherWert, and a
        /// fresh container is built on every call.
        /// </summary>
        public static SASFrageB holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<SASFrageBListe, SASFrageB> datenspeicher = new DatenbehaelterXml<SASFrageBListe, SASFrageB>
            {
                xmlDatei = @"Neuropathie.SASFrageB",
                predictorElement = x => (x.speicherWert == wertSpeicherung),
            };
            return datenspeicher.ladeDatensatz();
        }

    }

    [CollectionDataContract(Name = "optionenFragebogen", Namespace = "")]
    public class SASFrageBListe : List<SASFrageB>
    {
    }
}
