/*
 * Loads the selectable dependency options and resolves single options from them. Every method
 * builds a fresh XML data container named "PsychosozUmfeld.Abhaengigkeit" and reads either the
 * whole list or the one record that a predicate selects. The constants give the stored value "0"
 * used as the default and the numeric 0 that is passed to the shared numeric helper.
 */
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.PsychosozUmfeld
{
    [DataContract(Name = "option", Namespace = "")]
    public class Abhaengigkeit : AuswahlOption
    {
        private const int SPEICHERWERTLEERNUMERISCH = 0;
        private const string SPEICHERWERTLEER = "0";

        /// <summary>
        /// The file key is built with nameof, so renaming the namespace segment or the class
        /// changes the data set that is read.
        /// </summary>
        public static AbhaengigkeitListe ladeListe()
        {
            var datenbehaelter = new DatenbehaelterXml<AbhaengigkeitListe, Abhaengigkeit>();
            datenbehaelter.xmlDatei = nameof(PsychosozUmfeld) + "." + nameof(Abhaengigkeit);
            return datenbehaelter.ladeListe();
        }

        /// <summary>
        /// The match is an exact, case-sensitive string comparison of the stored value against
        /// wertSpeicherung.
        /// </summary>
        public static Abhaengigkeit holeOption(string wertSpeicherung)
        {
            var datenbehaelter = new DatenbehaelterXml<AbhaengigkeitListe, Abhaengigkeit>();
            datenbehaelter.xmlDatei = nameof(PsychosozUmfeld) + "." + nameof(Abhaengigkeit);
            datenbehaelter.predictorElement = x => (x.speicherWert == wertSpeicherung);
            return datenbehaelter.ladeDatensatz();
        }

        /// <summary>
        /// This is the same as holeOption("0"), so it needs an entry with stored value "0" in the
        /// data set.
        /// </summary>
        public static Abhaengigkeit holeStandardWert()
        {
            return holeOption(SPEICHERWERTLEER);
        }

        /// <summary>
        /// Hands the base helper the option and the numeric constant 0.
        /// </summary>
        public static int HoleAuswahlOptionSpeicherwertNumerisch(Abhaengigkeit auswahlOption)
        {
            return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(auswahlOption, SPEICHERWERTLEERNUMERISCH);
        }

    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class AbhaengigkeitListe : List<Abhaengigkeit>
    {
    }
}
