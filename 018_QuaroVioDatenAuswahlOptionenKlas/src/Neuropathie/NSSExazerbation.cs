/*
 * Reads the NSSExazerbation options from the XML store "Neuropathie.NSSExazerbation", all of them
 * through ladeListe or one by stored value through holeOption; each option also carries the
 * integer wertBerechnung from NeuropathieFragebogenBasis.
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
    public class NSSExazerbation : NeuropathieFragebogenBasis
    {
        public static NSSExazerbationListe ladeListe()
        {
            DatenbehaelterXml<NSSExazerbationListe, NSSExazerbation> datenspeicher = new DatenbehaelterXml<NSSExazerbationListe, NSSExazerbation>
            {
                xmlDatei = @"Neuropathie.NSSExazerbation",
            };
            return datenspeicher.ladeListe();
        }

        /// <summary>
        /// The predicate is an exact, case-sensitive string comparison against speicherWert, and a
        /// fresh container is built on every call to this lookup.
        /// </summary>
        public static NSSExazerbation holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<NSSExazerbationListe, NSSExazerbation> datenspeicher = new DatenbehaelterXml<NSSExazerbationListe, NSSExazerbation>
            {
                xmlDatei = @"Neuropathie.NSSExazerbation",
                predictorElement = x => (x.speicherWert == wertSpeicherung),
            };
            return datenspeicher.ladeDatensatz();
        }

    }

    [CollectionDataContract(Name = "optionenFragebogen", Namespace = "")]
    public class NSSExazerbationListe : List<NSSExazerbation>
    {
    }
}
