/*
 * Reads the Lebenssituation options from the PsychosozUmfeld.Leben XML source. setzeStandardwert
 * turns a missing option into the record stored as "0".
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
    public class Lebenssituation : AuswahlOption
    {
        /// <summary>
        /// Stored value of the fallback option that holeOptionNichtEingetragen fetches.
        /// </summary>
        public const String SPEICHERWERTNICHTEINGETRAGEN = "0";
        public static LebenssituationListe ladeListe()
        {
            return new DatenbehaelterXml<LebenssituationListe, Lebenssituation>
            {
                xmlDatei = "PsychosozUmfeld.Leben"
            }.ladeListe();
        }
        /// <summary>
        /// A fresh DatenbehaelterXml filters on exact speicherWert equality and returns that single
        /// record.
        /// </summary>
        public static Lebenssituation holeOption(String wertSpeicherung)
        {
            return new DatenbehaelterXml<LebenssituationListe, Lebenssituation>
            {
                xmlDatei = "PsychosozUmfeld.Leben", predictorElement = x => (x.speicherWert == wertSpeicherung)
            }.ladeDatensatz();
        }
        public static Lebenssituation holeOptionNichtEingetragen()
        {
            return holeOption(SPEICHERWERTNICHTEINGETRAGEN);
        }
        /// <summary>
        /// Returns the argument unless it is null; in that case it returns the "0" record, so later
        /// code gets an option object.
        /// </summary>
        public static Lebenssituation setzeStandardwert(Lebenssituation eigenschaft)
        {
            if (eigenschaft == null)
            {
              eigenschaft = holeOptionNichtEingetragen();
            }
            return eigenschaft;
        }
    }
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class LebenssituationListe : List<Lebenssituation>
    {
    }
}
