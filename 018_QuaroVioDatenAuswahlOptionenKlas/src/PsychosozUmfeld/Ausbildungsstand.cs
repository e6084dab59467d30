/*
 * Reads the Ausbildungsstand options from the PsychosozUmfeld.Ausbildung XML source.
 * setzeStandardwert replaces a missing value with the option stored as "0".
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
    public class Ausbildungsstand : AuswahlOption
    {
        /// <summary>
        /// holeOptionNichtEingetragen looks up the record with this stored value, so the XML source
        /// needs such an entry.
        /// </summary>
        public const String SPEICHERWERTNICHTEINGETRAGEN = "0";
        public static AusbildungsstandListe ladeListe()
        {
            return new DatenbehaelterXml<AusbildungsstandListe, Ausbildungsstand>
            {
                xmlDatei = "PsychosozUmfeld.Ausbildung"
            }.ladeListe();
        }
        /// <summary>
        /// Builds a reader per call whose filter keeps the record with an equal speicherWert,
        /// compared as exact strings.
        /// </summary>
        public static Ausbildungsstand holeOption(String wertSpeicherung)
        {
            return new DatenbehaelterXml<AusbildungsstandListe, Ausbildungsstand>
            {
                xmlDatei = "PsychosozUmfeld.Ausbildung", predictorElement = x => (x.speicherWert == wertSpeicherung)
            }.ladeDatensatz();
        }
        public static Ausbildungsstand holeOptionNichtEingetragen()
        {
            return holeOption(SPEICHERWERTNICHTEINGETRAGEN);
        }
        /// <summary>
        /// A non-null argument comes back unchanged; only null is swapped for the "0" record.
        /// </summary>
        public static Ausbildungsstand setzeStandardwert(Ausbildungsstand eigenschaft)
        {
            if (eigenschaft == null)
            {
                eigenschaft = holeOptionNichtEingetragen();
            }
            return eigenschaft;
        }
    }
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class AusbildungsstandListe : List<Ausbildungsstand>
    {
    }
}
