/*
 * Reads the NSSBesserung options from the XML store "Neuropathie.NSSBesserung", all of them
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
    public class NSSBesserung : NeuropathieFragebogenBasis
    {
        public static NSSBesserungListe ladeListe()
        {
            DatenbehaelterXml<NSSBesserungListe, NSSBesserung> datenspeicher = new DatenbehaelterXml<NSSBesserungListe, NSSBesserung>
            {
                xmlDatei = @"Neuropathie.NSSBesserung",
            };
            return datenspeicher.ladeListe();
        }

        /// <summary>
        /// The predicate is an exact, case-sensitive string comparison against speicherWert, and a
        /// fresh container is built on every call.
        /// </summary>
        public static NSSBesserung holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<NSSBesserungListe, NSSBesserung> datenspeicher = new DatenbehaelterXml<NSSBesserungListe, NSSBesserung>
            {
                xmlDatei = @"Neuropathie.NSSBesserung",
                predictorElement = x => (x.speicherWert == wertSpeicherung),
            };
            return datenspeicher.ladeDatensatz();
        }

    }

    [CollectionDataContract(Name = "optionenFragebogen", Namespace = "")]
    public class NSSBesserungListe : List<NSSBesserung>
    {
    }
}
