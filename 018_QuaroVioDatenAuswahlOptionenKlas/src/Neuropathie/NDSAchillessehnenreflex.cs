/*
 * Reads the NDSAchillessehnenreflex options from the XML store
 * "Neuropathie.NDSAchillessehnenreflex", looks one up by stored value and turns stored values into
 * text and into a yes, no or unknown rating. holeAusgabeRechtsLinksLang hands holeBezeichnungLang
 * to the inherited holeAusgabeRechtsLinks, and holeBezeichnungLang resolves each stored value
 * through holeOption. ErmittleWertPathologisch reads the stored value of a selected option and
 * maps it to a JaNeinUnbekannt option.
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
    public class NDSAchillessehnenreflex : NeuropathieFragebogenBasis
    {
        private const string SPEICHERWERTNORMAL = "0";
        private const string SPEICHERWERTABGESCHWAECHT = "1";
        private const string SPEICHERWERTFEHLEND = "2";

        public static NDSAchillessehnenreflexListe ladeListe()
        {
            DatenbehaelterXml<NDSAchillessehnenreflexListe, NDSAchillessehnenreflex> datenspeicher = new DatenbehaelterXml<NDSAchillessehnenreflexListe, NDSAchillessehnenreflex>
            {
                xmlDatei = @"Neuropathie.NDSAchillessehnenreflex",
            };
            return datenspeicher.ladeListe();
        }

        public static NDSAchillessehnenreflex holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<NDSAchillessehnenreflexListe, NDSAchillessehnenreflex> datenspeicher = new DatenbehaelterXml<NDSAchillessehnenreflexListe, NDSAchillessehnenreflex>
            {
                xmlDatei = @"Neuropathie.NDSAchillessehnenreflex",
                predictorElement = x => (x.speicherWert == wertSpeicherung),
            };
            return datenspeicher.ladeDatensatz();
        }

        /// <summary>
        /// How the input string is split and assembled is left to holeAusgabeRechtsLinks; this
        /// class only supplies the per-value converter.
        /// </summary>
        public static string holeAusgabeRechtsLinksLang(string zeichenkette)
        {
            return holeAusgabeRechtsLinks(zeichenkette, holeBezeichnungLang);
        }
        /// <summary>
        /// Passes holeOption as the lookup, so the long label comes from this class's own XML
        /// store.
        /// </summary>
        public static string holeBezeichnungLang(string speicherWert)
        {
            string neueZeichenkette = holeAuswahlOptionBezeichnungLang(speicherWert,
                (z => holeOption(z)));

            return neueZeichenkette;
        }

        /// <summary>
        /// Maps the stored value: "0" gives Nein, "1" and "2" both give Ja, and any other value
        /// gives Unbekannt. The case labels repeat the values of SPEICHERWERTNORMAL,
        /// SPEICHERWERTABGESCHWAECHT and SPEICHERWERTFEHLEND, so a change to one must be matched in
        /// the other.
        /// </summary>
        public static JaNeinUnbekannt ErmittleWertPathologisch(NDSAchillessehnenreflex ndsAchillessehnenreflex)
        {
            string speicherWert = holeAuswahlSpeicherWert(ndsAchillessehnenreflex);

            JaNeinUnbekannt wertPathologischNeuropathie;

            switch (speicherWert)
            {
                case @"0":
                    wertPathologischNeuropathie = JaNeinUnbekannt.holeOptionNein();
                    break;

                case @"1":
                    wertPathologischNeuropathie = JaNeinUnbekannt.holeOptionJa();
                    break;
                case @"2":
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
    public class NDSAchillessehnenreflexListe : List<NDSAchillessehnenreflex>
    {
    }
}
