/*
 * Reads the NDSEmpfindung options from the XML store "Neuropathie.NDSEmpfindung", resolves stored
 * values to display text and rates a selection as yes, no or unknown. holeAusgabeRechtsLinksLang
 * passes holeBezeichnungLangAusgabe as the converter to the inherited holeAusgabeRechtsLinks, and
 * that converter looks up the long label through holeOption. SASJaNein reuses this formatting.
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
    public class NDSEmpfindung : NeuropathieFragebogenBasis
    {
        private const string SPEICHERWERTNORMAL = "0";
        private const string SPEICHERWERTABGESCHWAECHTFEHLEND = "1";

        public static NDSEmpfindungListe ladeListe()
        {
            DatenbehaelterXml<NDSEmpfindungListe, NDSEmpfindung> datenspeicher = new DatenbehaelterXml<NDSEmpfindungListe, NDSEmpfindung>
            {
                xmlDatei = @"Neuropathie.NDSEmpfindung",
            };
            return datenspeicher.ladeListe();
        }

        /// <summary>
        /// Exact, case-sensitive match on speicherWert, with a container built on every call.
        /// </summary>
        public static NDSEmpfindung holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<NDSEmpfindungListe, NDSEmpfindung> datenspeicher = new DatenbehaelterXml<NDSEmpfindungListe, NDSEmpfindung>
            {
                xmlDatei = @"Neuropathie.NDSEmpfindung",
                predictorElement = x => (x.speicherWert == wertSpeicherung),
            };
            return datenspeicher.ladeDatensatz();
        }

        public static string holeAusgabeRechtsLinksLang(string zeichenkette)
        {
            return holeAusgabeRechtsLinks(zeichenkette, holeBezeichnungLangAusgabe);
        }
        /// <summary>
        /// After the lookup, every slash becomes a comma and a space, e.g. "a/b" becomes "a, b".
        /// </summary>
        public static string holeBezeichnungLangAusgabe(string speicherWert)
        {
            string neueZeichenkette = holeAuswahlOptionBezeichnungLang(speicherWert,
                (z => holeOption(z)));

            neueZeichenkette = neueZeichenkette.Replace(@"/", @", ");

            return neueZeichenkette;
        }

        /// <summary>
        /// Stored value "0" gives Nein and "1" gives Ja, the same values as SPEICHERWERTNORMAL and
        /// SPEICHERWERTABGESCHWAECHTFEHLEND; every other value gives Unbekannt.
        /// </summary>
        public static JaNeinUnbekannt ErmittleWertPathologisch(NDSEmpfindung ndsEmpfindung)
        {
            string speicherWert = holeAuswahlSpeicherWert(ndsEmpfindung);

            JaNeinUnbekannt wertPathologischNeuropathie;

            switch (speicherWert)
            {
                case @"0":
                    wertPathologischNeuropathie = JaNeinUnbekannt.holeOptionNein();
                    break;

                case @"1":
                    wertPathologischNeuropathie = JaNeinUnbekannt.holeOptionJa();
                    break;
                default:
                    wertPathologischNeuropathie = JaNeinUnbekannt.holeOptionUnbekannt();
                    break;
            }
            return wertPathologischNeuropathie;
        }

    }

    [CollectionDataContract(Name = "optionenFragebogen", Namespace = "")]
    public class NDSEmpfindungListe : List<NDSEmpfindung>
    {
    }
}
