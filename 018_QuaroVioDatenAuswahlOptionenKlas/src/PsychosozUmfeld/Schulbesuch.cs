/*
 * Gives access to the Schulbesuch options in the PsychosozUmfeld.Schule XML source.
 * setzeStandardwert fills a null option with the record stored as "0".
 */
#region
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
#endregion

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.PsychosozUmfeld
{
    [DataContract(Name = "option", Namespace = "")]
    public class Schulbesuch : AuswahlOption
    {
        /// <summary>
        /// holeOptionNichtEingetragen uses this value, so the source must contain a record stored
        /// as "0".
        /// </summary>
        public const String SPEICHERWERTNICHTEINGETRAGEN = "0";
        public static SchulbesuchListe ladeListe()
        {
            return new DatenbehaelterXml<SchulbesuchListe, Schulbesuch>
            {
                xmlDatei = "PsychosozUmfeld.Schule"
            }.ladeListe();
        }
        /// <summary>
        /// Picks the record whose speicherWert equals the argument exactly.
        /// </summary>
        public static Schulbesuch holeOption(String wertSpeicherung)
        {
            return new DatenbehaelterXml<SchulbesuchListe, Schulbesuch>
            {
                xmlDatei = "PsychosozUmfeld.Schule", predictorElement = x => (x.speicherWert == wertSpeicherung)
            }.ladeDatensatz();
        }
        public static Schulbesuch holeOptionNichtEingetragen()
        {
            return holeOption(SPEICHERWERTNICHTEINGETRAGEN);
        }
        /// <summary>
        /// Null is replaced by the "0" option; any non-null value is returned as given.
        /// </summary>
        public static Schulbesuch setzeStandardwert(Schulbesuch eigenschaft)
        {
            if (eigenschaft == null)
            {
                eigenschaft = holeOptionNichtEingetragen();
            }
            return eigenschaft;
        }
    }
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class SchulbesuchListe : List<Schulbesuch>
    {
    }
}
