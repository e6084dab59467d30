/*
 * Reads the SASJaNein options from the XML store "Neuropathie.SASJaNein", looks one up by stored
 * value, tests a selection for yes and formats text. IstWertJa compares the stored value from
 * holeAuswahlSpeicherWert with SPEICHERWERTJA, and output formatting is delegated to
 * NDSEmpfindung.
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
    public class SASJaNein : NeuropathieFragebogenBasis
    {
        private const string SPEICHERWERTJA = "1";

        public static SASJaNeinListe ladeListe()
        {
            DatenbehaelterXml<SASJaNeinListe, SASJaNein> datenspeicher = new DatenbehaelterXml<SASJaNeinListe, SASJaNein>
            {
                xmlDatei = @"Neuropathie.SASJaNein",
            };
            return datenspeicher.ladeListe();
        }

        public static SASJaNein holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<SASJaNeinListe, SASJaNein> datenspeicher = new DatenbehaelterXml<SASJaNeinListe, SASJaNein>
            {
                xmlDatei = @"Neuropathie.SASJaNein",
                predictorElement = x => (x.speicherWert == wertSpeicherung),
            };
            return datenspeicher.ladeDatensatz();
        }

        /// <summary>
        /// Returns true only when the stored value equals "1"; anything else returns false.
        /// </summary>
        public static bool IstWertJa(SASJaNein sasJaNein)
        {
            string speicherWert = holeAuswahlSpeicherWert(sasJaNein);

            if (speicherWert == SPEICHERWERTJA)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Labels come from the NDSEmpfindung store through its holeOption, not from this class's
        /// own options, and slashes in them become ", ".
        /// </summary>
        public static string holeAusgabeLang(string zeichenkette)
        {
            return NDSEmpfindung.holeAusgabeRechtsLinksLang(zeichenkette);
        }
    }

    [CollectionDataContract(Name = "optionenFragebogen", Namespace = "")]
    public class SASJaNeinListe : List<SASJaNein>
    {
    }
}
