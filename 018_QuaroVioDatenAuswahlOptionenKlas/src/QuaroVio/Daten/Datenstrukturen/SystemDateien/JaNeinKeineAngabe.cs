/*
 * Defines the yes/no/not-stated option type read from the embedded resource
 * Allgemein.JaNeinKeineAngabe. It provides lookups for the whole list and for a single entry, and
 * a test for the yes answer.
 */
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [DataContract(Name = "option", Namespace = "")]
    public class JaNeinKeineAngabe : AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        /// <summary>
        /// This is the stored value of the yes option, and istWertJa compares against it.
        /// </summary>
        public const string SPEICHERWERTJA = "j";
        public JaNeinKeineAngabe() : base() { }

        public static JaNeinKeineAngabeListe ladeListe()
        {
            return new DatenbehaelterXml<Daten.Datenstrukturen.SystemDateien.JaNeinKeineAngabeListe,
                        Daten.Datenstrukturen.SystemDateien.JaNeinKeineAngabe>()
            {
                xmlDatei = "Allgemein.JaNeinKeineAngabe",
            }.ladeListe();
        }

        /// <summary>
        /// Each call loads through a new container, and an unknown value returns null.
        /// </summary>
        public static JaNeinKeineAngabe holeOption(string wertSpeicherung)
        {
            return new DatenbehaelterXml<Datenstrukturen.SystemDateien.JaNeinKeineAngabeListe,
                Datenstrukturen.SystemDateien.JaNeinKeineAngabe>()
            {
                xmlDatei = "Allgemein.JaNeinKeineAngabe",
                predictorElement = (x => x.speicherWert == wertSpeicherung)

            }.ladeDatensatz();

        }

        /// <summary>
        /// Uses ordinal, case-sensitive string equality, so only a stored value of exactly "j"
        /// counts as yes. "J" or any other value gives false.
        /// </summary>
        public static bool istWertJa(JaNeinKeineAngabe tmpJaNeinUnbekannt)
        {
            return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(tmpJaNeinUnbekannt) == SPEICHERWERTJA;
        }

    }

    [CollectionDataContractAttribute(Name = "optionen", Namespace = "")]
    public class JaNeinKeineAngabeListe : List<Datenstrukturen.SystemDateien.JaNeinKeineAngabe>
    {
        public JaNeinKeineAngabeListe() : base() { }
    }
}
