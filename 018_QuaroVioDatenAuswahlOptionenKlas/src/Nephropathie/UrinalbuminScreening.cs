/*
 * Gives access to the UrinalbuminScreening options in the Nephropathie.UrinalbuminScreening XML
 * source. It returns the whole list, or one record matched by stored value or by key.
 */
#region
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
#endregion

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Nephropathie
{
    [DataContract(Name = "option", Namespace = "")]
    public class UrinalbuminScreening : AuswahlOption
    {
        /// <summary>
        /// Stored value of the option this constant names; holeOption with it fetches that record.
        /// </summary>
        public const String SPEICHERWERTUNBEKANNT = "1";
        public static UrinalbuminScreeningListe ladeListe()
        {
            return new DatenbehaelterXml<UrinalbuminScreeningListe, UrinalbuminScreening>
            {
                xmlDatei = "Nephropathie.UrinalbuminScreening"
            }.ladeListe();
        }
        /// <summary>
        /// Each call builds a new DatenbehaelterXml whose filter keeps the record with equal
        /// speicherWert; ladeDatensatz returns that single match.
        /// </summary>
        public static UrinalbuminScreening holeOption(String wertSpeicherung)
        {
            return new DatenbehaelterXml<UrinalbuminScreeningListe, UrinalbuminScreening>
            {
                xmlDatei = "Nephropathie.UrinalbuminScreening", predictorElement = x => (x.speicherWert == wertSpeicherung)
            }.ladeDatensatz();
        }
        /// <summary>
        /// Same lookup pattern, but it matches the integer schluessel instead of the stored string.
        /// </summary>
        public static UrinalbuminScreening holeOptionSchluessel(int schluessel)
        {
            return new DatenbehaelterXml<UrinalbuminScreeningListe, UrinalbuminScreening>
            {
                xmlDatei = "Nephropathie.UrinalbuminScreening", predictorElement = x => (x.schluessel == schluessel)
            }.ladeDatensatz();
        }
    }
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class UrinalbuminScreeningListe : List<UrinalbuminScreening>
    {
    }
}
