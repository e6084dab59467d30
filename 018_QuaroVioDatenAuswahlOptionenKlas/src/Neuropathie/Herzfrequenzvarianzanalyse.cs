/*
 * Reads the Herzfrequenzvarianzanalyse options from the XML store
 * "Neuropathie.Herzfrequenzvarianzanalyse", as a typed list, as a base AuswahlListe, or as one
 * option picked by stored value. The lookup under SPEICHERWERTUNBEKANNT supplies the fallback that
 * setzeStandardwertUnbekannt puts in place of null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using QuaroVio.Allgemein;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Neuropathie
{
    [DataContract(Name = "option", Namespace = "")]
    [Serializable]
    public class Herzfrequenzvarianzanalyse : AuswahlOptionen.BasisKlassen.AuswahlOption
    {
        public const string SPEICHERWERTNORMAL = @"0";
        private const string SPEICHERWERTUNBEKANNT = "";

        #region Passende Optionen ermitteln
        public static HerzfrequenzvarianzanalyseListe ladeListe()
        {
            DatenbehaelterXml<HerzfrequenzvarianzanalyseListe, Herzfrequenzvarianzanalyse> datenspeicher = new DatenbehaelterXml<HerzfrequenzvarianzanalyseListe, Herzfrequenzvarianzanalyse>
            {
                xmlDatei = @"Neuropathie.Herzfrequenzvarianzanalyse",
            };
            return datenspeicher.ladeListe();
        }

        /// <summary>
        /// Copies the loaded options into the base list type so they can be used where an
        /// AuswahlListe is expected.
        /// </summary>
        public static AuswahlOptionen.BasisKlassen.AuswahlListe LadeListeFreiWaehlbar()
        {
            AuswahlOptionen.BasisKlassen.AuswahlListe neueListe = new BasisKlassen.AuswahlListe();
            neueListe.AddRange(Herzfrequenzvarianzanalyse.ladeListe());
            return neueListe;
        }

        /// <summary>
        /// Each call builds a new container; the predicate compares speicherWert with ==, which is
        /// an exact, case-sensitive string match.
        /// </summary>
        public static Herzfrequenzvarianzanalyse holeOption(string wertSpeicherung)
        {
            DatenbehaelterXml<HerzfrequenzvarianzanalyseListe, Herzfrequenzvarianzanalyse> datenspeicher = new DatenbehaelterXml<HerzfrequenzvarianzanalyseListe, Herzfrequenzvarianzanalyse>
            {
                xmlDatei = @"Neuropathie.Herzfrequenzvarianzanalyse",
                predictorElement = x => (x.speicherWert == wertSpeicherung),
            };
            return datenspeicher.ladeDatensatz();
        }

        public static Herzfrequenzvarianzanalyse holeOptionUnbekannt()
        {
            return holeOption(SPEICHERWERTUNBEKANNT);
        }

        /// <summary>
        /// A non-null argument is returned unchanged; only null is replaced by the looked-up
        /// fallback option.
        /// </summary>
        public static Herzfrequenzvarianzanalyse setzeStandardwertUnbekannt(Herzfrequenzvarianzanalyse eigenschaft)
        {
            if (null == eigenschaft)
            {
                eigenschaft = holeOptionUnbekannt();
            }

            return eigenschaft;
        }
        #endregion
    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class HerzfrequenzvarianzanalyseListe : List<Herzfrequenzvarianzanalyse>
    {
    }
}
