/*
 * Reads the NSSSymptomatik2 options from the XML store "Neuropathie.NSSSymptomatik2", looks one up
 * by stored value and tests whether a selection counts as yes. IstWertJa reads the stored value
 * through the inherited holeAuswahlSpeicherWert and compares it with SPEICHERWERTJA.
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
    public class NSSSymptomatik2 : NeuropathieFragebogenBasis
    {
        /// <summary>
        /// Unlike NSSSymptomatik1, which uses "2", yes is stored here as "1".
        /// </summary>
        private const string SPEICHERWERTJA = "1";

        public static NSSSymptomatik2Liste ladeListe()
        {
            DatenbehaelterXml<NSSSymptomatik2Liste, NSSSymptomatik2> datenspeicher = new DatenbehaelterXml<NSSSymptomatik2Liste, NSSSymptomatik2>
            {
                xmlDatei = @"Neuropathie.NSSSymptomatik2",
            };
            return datenspeicher.ladeListe();
        }

        public static NSSSymptomatik2 holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<NSSSymptomatik2Liste, NSSSymptomatik2> datenspeicher = new DatenbehaelterXml<NSSSymptomatik2Liste, NSSSymptomatik2>
            {
                xmlDatei = @"Neuropathie.NSSSymptomatik2",
                predictorElement = x => (x.speicherWert == wertSpeicherung),
            };
            return datenspeicher.ladeDatensatz();
        }

        /// <summary>
        /// Returns true only for the stored value "1"; every other value, e.g. "0" or "2", returns
        /// false.
        /// </summary>
        public static bool IstWertJa(NSSSymptomatik2 nss)
        {
            string speicherWert = holeAuswahlSpeicherWert(nss);

            if (speicherWert == SPEICHERWERTJA)
                return true;
            else
                return false;
        }

    }

    [CollectionDataContract(Name = "optionenFragebogen", Namespace = "")]
    public class NSSSymptomatik2Liste : List<NSSSymptomatik2>
    {
    }
}
