/*
 * Reads the Schulerfolg options from the PsychosozUmfeld.Versetzt XML source. setzeStandardwert
 * replaces a missing option with the record stored as "0".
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
    public class Schulerfolg : AuswahlOption
    {
        /// <summary>
        /// The stored value that holeOptionNichtEingetragen looks up as the fallback record.
        /// </summary>
        public const String SPEICHERWERTNICHTEINGETRAGEN = "0";
        public static SchulerfolgListe ladeListe()
        {
            return new DatenbehaelterXml<SchulerfolgListe, Schulerfolg>
            {
                xmlDatei = "PsychosozUmfeld.Versetzt"
            }.ladeListe();
        }
        /// <summary>
        /// A new reader per call filters on exact equality of speicherWert and returns the match.
        /// </summary>
        public static Schulerfolg holeOption(String wertSpeicherung)
        {
            return new DatenbehaelterXml<SchulerfolgListe, Schulerfolg>
            {
                xmlDatei = "PsychosozUmfeld.Versetzt", predictorElement = x => (x.speicherWert == wertSpeicherung)
            }.ladeDatensatz();
        }
        public static Schulerfolg holeOptionNichtEingetragen()
        {
            return holeOption(SPEICHERWERTNICHTEINGETRAGEN);
        }
        /// <summary>
        /// Passes a non-null option through; null turns into the "0" record.
        /// </summary>
        public static Schulerfolg setzeStandardwert(Schulerfolg eigenschaft)
        {
            if (eigenschaft == null)
            {
                eigenschaft = holeOptionNichtEingetragen();
            }
            return eigenschaft;
        }
    }
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class SchulerfolgListe : List<Schulerfolg>
    {
    }
}
