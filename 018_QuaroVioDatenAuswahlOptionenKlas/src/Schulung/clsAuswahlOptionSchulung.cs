/*
 * Defines the training-type and initial-or-follow-up options, plus a base class with
 * change-notifying properties. The option types load their entries from the data sets
 * "Schulung.Art" and "Schulung.Initial". Predicate helpers ask the base class for an option's
 * stored value and compare it with a fixed one-letter code. The codes are "A", "S" and "O" for the
 * type, and "I" and "F" for initial versus follow-up.
 */
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Schulung
{
    [DataContract(Name = "option", Namespace = "")]
    public class SchulungArt : AuswahlOption
    {
        /// <summary>
        /// These codes must match the stored values in the "Schulung.Art" data; each predicate
        /// below tests for exactly one of them.
        /// </summary>
        private const string SPEICHERWERTAMBULANT = "A";
        private const string SPEICHERWERTSTATIONAER = "S";
        private const string SPEICHERWERTONLINE = "O";

        public static SchulungArtListe ladeListe()
        {
            var datenbehaelter = new DatenbehaelterXml<SchulungArtListe, SchulungArt>();
            // The suffix is the literal "Art", not nameof(SchulungArt), so the key is
            // "Schulung.Art" whatever the class is called.
            datenbehaelter.xmlDatei = nameof(Schulung) + "." + "Art";
            return datenbehaelter.ladeListe();
        }

        public static SchulungArt holeOption(string wertSpeicherung)
        {
            var datenbehaelter = new DatenbehaelterXml<SchulungArtListe, SchulungArt>();
            datenbehaelter.xmlDatei = nameof(Schulung) + "." + "Art";
            datenbehaelter.predictorElement = x => (x.speicherWert == wertSpeicherung);
            return datenbehaelter.ladeDatensatz();
        }

        /// <summary>
        /// Example: an option stored as "A" makes this true, while the stationary and online checks
        /// both return false for it.
        /// </summary>
        public static bool istSchulungAmbulant(SchulungArt schulungArt)
        {
            return AuswahlOption.holeAuswahlSpeicherWert(schulungArt) == SPEICHERWERTAMBULANT;
        }

        public static bool istSchulungStationaer(SchulungArt schulungArt)
        {
            return AuswahlOption.holeAuswahlSpeicherWert(schulungArt) == SPEICHERWERTSTATIONAER;
        }

        public static bool istSchulungOnline(SchulungArt schulungArt)
        {
            return AuswahlOption.holeAuswahlSpeicherWert(schulungArt) == SPEICHERWERTONLINE;
        }

    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class SchulungArtListe : List<SchulungArt>
    {
    }

    /// <summary>
    /// Carries no DataContract attribute, unlike the other option types here. Each setter first
    /// stores the new value and then calls HinweisEigenschaftGeaendert with the property name, so
    /// listeners see the updated value.
    /// </summary>
    public class SchulungBasis : AuswahlOption
    {
        private string _bezEigenschaft;
        private int _kontextmenuefeld;
        private JaNein _wertSchulung;

        public string bezEigenschaft { get => _bezEigenschaft; set { _bezEigenschaft = value; HinweisEigenschaftGeaendert(nameof(bezEigenschaft)); } }
        public int kontextmenuefeld { get => _kontextmenuefeld; set { _kontextmenuefeld = value; HinweisEigenschaftGeaendert(nameof(kontextmenuefeld)); } }
        public JaNein wertSchulung { get => _wertSchulung; set { _wertSchulung = value; HinweisEigenschaftGeaendert(nameof(wertSchulung)); } }
    }

    [DataContract(Name = "option", Namespace = "")]
    public class SchulungInitial : AuswahlOption
    {
        /// <summary>
        /// "I" marks an initial training and "F" a follow-up; any other stored value makes both
        /// checks below false.
        /// </summary>
        private const string SPEICHERWERTINITIAL = "I";
        private const string SPEICHERWERTFOLGE = "F";

        public static SchulungInitialListe ladeListe()
        {
            var datenbehaelter = new DatenbehaelterXml<SchulungInitialListe, SchulungInitial>();
            // Uses the literal key "Schulung.Initial", which holeOption below repeats; change both
            // together.
            datenbehaelter.xmlDatei = nameof(Schulung) + "." + "Initial";
            return datenbehaelter.ladeListe();
        }

        public static SchulungInitial holeOption(string wertSpeicherung)
        {
            var datenbehaelter = new DatenbehaelterXml<SchulungInitialListe, SchulungInitial>();
            datenbehaelter.xmlDatei = nameof(Schulung) + "." + "Initial";
            datenbehaelter.predictorElement = x => (x.speicherWert == wertSpeicherung);
            return datenbehaelter.ladeDatensatz();
        }

        /// <summary>
        /// Delegates reading the stored value to AuswahlOption.holeAuswahlSpeicherWert and compares
        /// the result with "I".
        /// </summary>
        public static bool istInitialschulung(SchulungInitial schulungInitial)
        {
            return AuswahlOption.holeAuswahlSpeicherWert(schulungInitial) == SPEICHERWERTINITIAL;
        }

        public static bool istFolgeschulung(SchulungInitial schulungInitial)
        {
            return AuswahlOption.holeAuswahlSpeicherWert(schulungInitial) == SPEICHERWERTFOLGE;
        }

    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class SchulungInitialListe : List<SchulungInitial>
    {
    }
}
