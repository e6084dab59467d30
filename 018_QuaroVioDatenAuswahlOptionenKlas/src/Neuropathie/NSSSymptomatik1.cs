/*
 * Reads the NSSSymptomatik1 options from the XML store "Neuropathie.NSSSymptomatik1", looks one up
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
    public class NSSSymptomatik1 : NeuropathieFragebogenBasis
    {
        /// <summary>
        /// Unlike NSSSymptomatik2, where yes is "1", this class treats the stored value "2" as yes.
        /// </summary>
        private const string SPEICHERWERTJA = "2";

        public static NSSSymptomatik1Liste ladeListe()
        {
            DatenbehaelterXml<NSSSymptomatik1Liste, NSSSymptomatik1> datenspeicher = new DatenbehaelterXml<NSSSymptomatik1Liste, NSSSymptomatik1>
            {
                xmlDatei = @"Neuropathie.NSSSymptomatik1",
            };
            return datenspeicher.ladeListe();
        }

        public static NSSSymptomatik1 holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<NSSSymptomatik1Liste, NSSSymptomatik1> datenspeicher = new DatenbehaelterXml<NSSSymptomatik1Liste, NSSSymptomatik1>
            {
                xmlDatei = @"Neuropathie.NSSSymptomatik1",
                predictorElement = x => (x.speicherWert == wertSpeicherung),
            };
            return datenspeicher.ladeDatensatz();
        }

        /// <summary>
        /// Returns true only for the stored value "2"; every other value, including "0" and "1",
        /// returns false.
        /// </summary>
        public static bool IstWertJa(NSSSymptomatik1 nss)
        {
            string speicherWert = holeAuswahlSpeicherWert(nss);

            if (speicherWert == SPEICHERWERTJA)
                return true;
            else
                return false;
        }

    }

    [CollectionDataContract(Name = "optionenFragebogen", Namespace = "")]
    public class NSSSymptomatik1Liste : List<NSSSymptomatik1>
    {
    }
}
