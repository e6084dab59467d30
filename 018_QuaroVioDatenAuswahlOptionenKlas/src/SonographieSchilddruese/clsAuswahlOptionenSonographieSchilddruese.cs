/*
 * Loads the thyroid perfusion options from the data set
 * "SonographieSchilddruese.SchilddruesePerfusion". The list can be read whole, or a single entry
 * can be fetched by its stored value.
 */
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.SonographieSchilddruese
{
    [DataContract(Name = "option", Namespace = "")]
    public class SonoSDPerfusion : AuswahlOption
    {
        public static SonoSDPerfusionListe ladeListe()
        {
            var datenbehaelter = new DatenbehaelterXml<SonoSDPerfusionListe, SonoSDPerfusion>();
            // The suffix "SchilddruesePerfusion" is a literal, not the class name, and holeOption
            // repeats it.
            datenbehaelter.xmlDatei = nameof(SonographieSchilddruese) + "." + "SchilddruesePerfusion";
            return datenbehaelter.ladeListe();
        }

        /// <summary>
        /// Matches on an exact comparison of the stored value string.
        /// </summary>
        public static SonoSDPerfusion holeOption(string wertSpeicherung)
        {
            var datenbehaelter = new DatenbehaelterXml<SonoSDPerfusionListe, SonoSDPerfusion>();
            datenbehaelter.xmlDatei = nameof(SonographieSchilddruese) + "." + "SchilddruesePerfusion";
            datenbehaelter.predictorElement = x => (x.speicherWert == wertSpeicherung);
            return datenbehaelter.ladeDatensatz();
        }
    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class SonoSDPerfusionListe : List<SonoSDPerfusion>
    {
    }
}
