/*
 * Reads the StaatlicheHilfe options from the PsychosozUmfeld.Staatlich XML source.
 * setzeStandardwert replaces a null option with the record stored as "0".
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
    public class StaatlicheHilfe : AuswahlOption
    {
        /// <summary>
        /// Fallback stored value that holeOptionNichtEingetragen fetches through holeOption.
        /// </summary>
        public const String SPEICHERWERTNICHTEINGETRAGEN = "0";
        public static StaatlicheHilfeListe ladeListe()
        {
            return new DatenbehaelterXml<StaatlicheHilfeListe, StaatlicheHilfe>
            {
                xmlDatei = "PsychosozUmfeld.Staatlich"
            }.ladeListe();
        }
        /// <summary>
        /// Filters on exact speicherWert equality with the argument and returns the single matching
        /// record.
        /// </summary>
        public static StaatlicheHilfe holeOption(String wertSpeicherung)
        {
            return new DatenbehaelterXml<StaatlicheHilfeListe, StaatlicheHilfe>
            {
                xmlDatei = "PsychosozUmfeld.Staatlich", predictorElement = x => (x.speicherWert == wertSpeicherung)
            }.ladeDatensatz();
        }
        public static StaatlicheHilfe holeOptionNichtEingetragen()
        {
            return holeOption(SPEICHERWERTNICHTEINGETRAGEN);
        }
        /// <summary>
        /// Only null is swapped for the "0" record; a given option is returned as it is.
        /// </summary>
        public static StaatlicheHilfe setzeStandardwert(StaatlicheHilfe eigenschaft)
        {
            if (eigenschaft == null)
            {
                eigenschaft = holeOptionNichtEingetragen();
            }
            return eigenschaft;
        }
    }
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class StaatlicheHilfeListe : List<StaatlicheHilfe>
    {
    }
}
