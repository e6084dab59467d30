/*
 * Gives access to the Berufstaetigkeit options in the PsychosozUmfeld.Beruf XML source.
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
    public class Berufstaetigkeit : AuswahlOption
    {
        /// <summary>
        /// The stored value that holeOptionNichtEingetragen passes to holeOption.
        /// </summary>
        public const String SPEICHERWERTNICHTEINGETRAGEN = "0";
        public static BerufstaetigkeitListe ladeListe()
        {
            return new DatenbehaelterXml<BerufstaetigkeitListe, Berufstaetigkeit>
            {
                xmlDatei = "PsychosozUmfeld.Beruf"
            }.ladeListe();
        }
        /// <summary>
        /// Matches the given string exactly against speicherWert, so "0" finds the default record
        /// and " 0" does not.
        /// </summary>
        public static Berufstaetigkeit holeOption(String wertSpeicherung)
        {
            return new DatenbehaelterXml<BerufstaetigkeitListe, Berufstaetigkeit>
            {
                xmlDatei = "PsychosozUmfeld.Beruf", predictorElement = x => (x.speicherWert == wertSpeicherung)
            }.ladeDatensatz();
        }
        public static Berufstaetigkeit holeOptionNichtEingetragen()
        {
            return holeOption(SPEICHERWERTNICHTEINGETRAGEN);
        }
        /// <summary>
        /// Lets callers normalise a loaded property in one call: null becomes the "0" option, and
        /// any other value passes through.
        /// </summary>
        public static Berufstaetigkeit setzeStandardwert(Berufstaetigkeit eigenschaft)
        {
            if (eigenschaft == null)
            {
                eigenschaft = holeOptionNichtEingetragen();
            }
            return eigenschaft;
        }
    }
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class BerufstaetigkeitListe : List<Berufstaetigkeit>
    {
    }
}
