/*
 * Loads the option lists for a rehab companion and a rehab reason from their own XML data sets.
 * The file keys are "Reha.RehaBegleitperson" and "Reha.RehaGrund". Each type follows the same
 * pattern: ladeListe returns every entry, and holeOption loads the single entry whose stored value
 * equals the given string. The collection classes exist only to give the XML root its element name
 * "optionen".
 */
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Reha
{
    [DataContract(Name = "option", Namespace = "")]
    public class RehaBegleitperson : AuswahlOption
    {
        /// <summary>
        /// A new container is created on every call, so nothing loaded here is held between calls.
        /// </summary>
        public static RehaBegleitpersonListe ladeListe()
        {
            var datenbehaelter = new DatenbehaelterXml<RehaBegleitpersonListe, RehaBegleitperson>();
            datenbehaelter.xmlDatei = nameof(Reha) + "." + nameof(RehaBegleitperson);
            return datenbehaelter.ladeListe();
        }

        /// <summary>
        /// Compares speicherWert with == as an ordinal string comparison, so "1" and " 1" do not
        /// match.
        /// </summary>
        public static RehaBegleitperson holeOption(string wertSpeicherung)
        {
            var datenbehaelter = new DatenbehaelterXml<RehaBegleitpersonListe, RehaBegleitperson>();
            datenbehaelter.xmlDatei = nameof(Reha) + "." + nameof(RehaBegleitperson);
            datenbehaelter.predictorElement = x => (x.speicherWert == wertSpeicherung);
            return datenbehaelter.ladeDatensatz();
        }
    }

    /// <summary>
    /// Besides naming the serialized collection "optionen", this list adds nothing to
    /// List&lt;RehaBegleitperson&gt;.
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class RehaBegleitpersonListe : List<RehaBegleitperson>
    {
    }

    [DataContract(Name = "option", Namespace = "")]
    public class RehaGrund : AuswahlOption
    {
        /// <summary>
        /// Reads the data set keyed "Reha.RehaGrund", which is derived from the namespace segment
        /// and the class name.
        /// </summary>
        public static RehaGrundListe ladeListe()
        {
            var datenbehaelter = new DatenbehaelterXml<RehaGrundListe, RehaGrund>();
            datenbehaelter.xmlDatei = nameof(Reha) + "." + nameof(RehaGrund);
            return datenbehaelter.ladeListe();
        }

        /// <summary>
        /// Uses the same lookup as RehaBegleitperson.holeOption, but against the reason data set.
        /// </summary>
        public static RehaGrund holeOption(string wertSpeicherung)
        {
            var datenbehaelter = new DatenbehaelterXml<RehaGrundListe, RehaGrund>();
            datenbehaelter.xmlDatei = nameof(Reha) + "." + nameof(RehaGrund);
            datenbehaelter.predictorElement = x => (x.speicherWert == wertSpeicherung);
            return datenbehaelter.ladeDatensatz();
        }

    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class RehaGrundListe : List<RehaGrund>
    {
    }

}
