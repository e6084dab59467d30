/*
 * Defines nine selectable option types for foot documentation, each with a matching list type, all
 * built on one pattern. Each ladeListe builds a DatenbehaelterXml over its own FussdokuDDG
 * resource and returns the whole list. Each holeOption builds another one over the same resource,
 * filters on speicherWert, and returns the record ladeDatensatz picks. The types add no state
 * beyond the AuswahlOption base, and no call order is required. FussdokuVersorgung adds one check
 * that compares an option's stored value with a fixed code.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.FussdokuDdg
{
    /// <summary>
    /// Options from FussdokuDDG.SchuheNeu. ladeListe and holeOption must use the same resource
    /// name, or the list and the lookup read different data.
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class FussdokuSchuheNeu : AuswahlOption
    {
        public static FussdokuSchuheNeuListe ladeListe()
        {
            FussdokuSchuheNeuListe fussdokuSchuheNeuListe = new DatenbehaelterXml<FussdokuSchuheNeuListe, FussdokuSchuheNeu>
            {
                xmlDatei = "FussdokuDDG.SchuheNeu"
            }.ladeListe();
            return fussdokuSchuheNeuListe;
        }

        /// <summary>
        /// Exact, case-sensitive match on speicherWert. A null argument matches only entries whose
        /// speicherWert is null.
        /// </summary>
        public static FussdokuSchuheNeu holeOption(string wertSpeicherung)
        {
            FussdokuSchuheNeu fussdokuSchuheNeu = new DatenbehaelterXml<FussdokuSchuheNeuListe, FussdokuSchuheNeu>
            {
                xmlDatei = "FussdokuDDG.SchuheNeu",
                predictorElement = x => x.speicherWert == wertSpeicherung
            }.ladeDatensatz();
            return fussdokuSchuheNeu;
        }
    }

    /// <summary>
    /// Item contract option and root optionen: the resource must use these element names with no
    /// namespace, or deserialization finds no entries.
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class FussdokuSchuheNeuListe : List<FussdokuSchuheNeu>
    {
    }

    /// <summary>
    /// Options from FussdokuDDG.Schuhversorgung, loaded in the same two ways as FussdokuSchuheNeu.
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class FussdokuSchuhversorgung : AuswahlOption
    {
        public static FussdokuSchuhversorgungListe ladeListe()
        {
            FussdokuSchuhversorgungListe fussdokuSchuhversorgungListe = new DatenbehaelterXml<FussdokuSchuhversorgungListe, FussdokuSchuhversorgung>
            {
                xmlDatei = "FussdokuDDG.Schuhversorgung"
            }.ladeListe();
            return fussdokuSchuhversorgungListe;
        }

        /// <summary>
        /// Each call creates a new DatenbehaelterXml, and nothing is cached in this class between
        /// calls.
        /// </summary>
        public static FussdokuSchuhversorgung holeOption(string wertSpeicherung)
        {
            FussdokuSchuhversorgung fussdokuSchuhversorgung = new DatenbehaelterXml<FussdokuSchuhversorgungListe, FussdokuSchuhversorgung>
            {
                xmlDatei = "FussdokuDDG.Schuhversorgung",
                predictorElement = x => x.speicherWert == wertSpeicherung
            }.ladeDatensatz();
            return fussdokuSchuhversorgung;
        }
    }

    /// <summary>
    /// Same contract names as the other lists in this file; only the resource passed to the loader
    /// tells them apart.
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class FussdokuSchuhversorgungListe : List<FussdokuSchuhversorgung>
    {
    }

    [DataContract(Name = "option", Namespace = "")]
    public class FussdokuVersorgung : AuswahlOption
    {
        /// <summary>
        /// Stored value that marks sufficient care; only istVersorungSuffizient uses it.
        /// </summary>
        private const string SPEICHERWERTSUFFIZIENT = "1";

        public static FussdokuVersorgungListe ladeListe()
        {
            FussdokuVersorgungListe FussdokuVersorgungListe = new DatenbehaelterXml<FussdokuVersorgungListe, FussdokuVersorgung>
            {
                xmlDatei = "FussdokuDDG.Versorgung"
            }.ladeListe();
            return FussdokuVersorgungListe;
        }

        public static FussdokuVersorgung holeOption(string wertSpeicherung)
        {
            FussdokuVersorgung fussdokuVersorgung = new DatenbehaelterXml<FussdokuVersorgungListe, FussdokuVersorgung>
            {
                xmlDatei = "FussdokuDDG.Versorgung",
                predictorElement = x => x.speicherWert == wertSpeicherung
            }.ladeDatensatz();
            return fussdokuVersorgung;
        }

        /// <summary>
        /// Compares what the base-class helper holeAuswahlSpeicherWert returns with
        /// SPEICHERWERTSUFFIZIENT. For a null argument, the outcome depends on that helper.
        /// </summary>
        public static bool istVersorungSuffizient(FussdokuVersorgung tmpFussdokuVersorgung)
        {
            return holeAuswahlSpeicherWert(tmpFussdokuVersorgung) == SPEICHERWERTSUFFIZIENT;
        }
    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class FussdokuVersorgungListe : List<FussdokuVersorgung>
    {
    }


    /// <summary>
    /// Options from FussdokuDDG.WagnerArmstrong, with the same list-and-lookup pair as the types
    /// above.
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class FussdokuWagnerArmstrong : AuswahlOption
    {
        public static FussdokuWagnerArmstrongListe ladeListe()
        {
            FussdokuWagnerArmstrongListe fussdokuWagnerArmstrongListe = new DatenbehaelterXml<FussdokuWagnerArmstrongListe, FussdokuWagnerArmstrong>
            {
                xmlDatei = "FussdokuDDG.WagnerArmstrong"
            }.ladeListe();
            return fussdokuWagnerArmstrongListe;
        }

        /// <summary>
        /// Lookup is by speicherWert only; unlike EinheitendefinitionGruppe.holeOption, the
        /// schluessel plays no part here.
        /// </summary>
        public static FussdokuWagnerArmstrong holeOption(string wertSpeicherung)
        {
            FussdokuWagnerArmstrong fussdokuWagnerArmstrong = new DatenbehaelterXml<FussdokuWagnerArmstrongListe, FussdokuWagnerArmstrong>
            {
                xmlDatei = "FussdokuDDG.WagnerArmstrong",
                predictorElement = x => x.speicherWert == wertSpeicherung
            }.ladeDatensatz();
            return fussdokuWagnerArmstrong;
        }
    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class FussdokuWagnerArmstrongListe : List<FussdokuWagnerArmstrong>
    {
    }

    /// <summary>
    /// Options from FussdokuDDG.Wundheilung, loaded and looked up like the other types in this
    /// file.
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class FussdokuWundheilung : AuswahlOption
    {
        public static FussdokuWundheilungListe ladeListe()
        {
            FussdokuWundheilungListe fussdokuWundheilungListe = new DatenbehaelterXml<FussdokuWundheilungListe, FussdokuWundheilung>
            {
                xmlDatei = "FussdokuDDG.Wundheilung"
            }.ladeListe();
            return fussdokuWundheilungListe;
        }

        /// <summary>
        /// Returns the single record that ladeDatensatz selects for the predicate; if several
        /// entries share a speicherWert, that loader decides which one comes back.
        /// </summary>
        public static FussdokuWundheilung holeOption(string wertSpeicherung)
        {
            FussdokuWundheilung fussdokuWundheilung = new DatenbehaelterXml<FussdokuWundheilungListe, FussdokuWundheilung>
            {
                xmlDatei = "FussdokuDDG.Wundheilung",
                predictorElement = x => x.speicherWert == wertSpeicherung
            }.ladeDatensatz();
            return fussdokuWundheilung;
        }
    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class FussdokuWundheilungListe : List<FussdokuWundheilung>
    {
    }

    /// <summary>
    /// The PEDIS options are split into four types, one per resource: PEDISDepth, PEDISInfection,
    /// PEDISPerfusion and PEDISSensation. Each has the same load and lookup methods.
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class PEDISDepth : AuswahlOption
    {
        /// <summary>
        /// Reads FussdokuDDG.PEDISDepth whole, with no sorting or post-processing.
        /// </summary>
        public static PEDISDepthListe ladeListe()
        {
            PEDISDepthListe PEDISDepthListe = new DatenbehaelterXml<PEDISDepthListe, PEDISDepth>
            {
                xmlDatei = "FussdokuDDG.PEDISDepth"
            }.ladeListe();
            return PEDISDepthListe;
        }

        public static PEDISDepth holeOption(string wertSpeicherung)
        {
            PEDISDepth PEDISDepth = new DatenbehaelterXml<PEDISDepthListe, PEDISDepth>
            {
                xmlDatei = "FussdokuDDG.PEDISDepth",
                predictorElement = x => x.speicherWert == wertSpeicherung
            }.ladeDatensatz();
            return PEDISDepth;
        }
    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class PEDISDepthListe : List<PEDISDepth>
    {
    }

    /// <summary>
    /// Options from FussdokuDDG.PEDISInfection.
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class PEDISInfection : AuswahlOption
    {
        public static PEDISInfectionListe ladeListe()
        {
            PEDISInfectionListe PEDISInfectionListe = new DatenbehaelterXml<PEDISInfectionListe, PEDISInfection>
            {
                xmlDatei = "FussdokuDDG.PEDISInfection"
            }.ladeListe();
            return PEDISInfectionListe;
        }

        /// <summary>
        /// Matches on speicherWert in the FussdokuDDG.PEDISInfection resource, the same one
        /// ladeListe reads.
        /// </summary>
        public static PEDISInfection holeOption(string wertSpeicherung)
        {
            PEDISInfection PEDISInfection = new DatenbehaelterXml<PEDISInfectionListe, PEDISInfection>
            {
                xmlDatei = "FussdokuDDG.PEDISInfection",
                predictorElement = x => x.speicherWert == wertSpeicherung
            }.ladeDatensatz();
            return PEDISInfection;
        }
    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class PEDISInfectionListe : List<PEDISInfection>
    {
    }

    /// <summary>
    /// Options from FussdokuDDG.PEDISPerfusion.
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class PEDISPerfusion : AuswahlOption
    {
        public static PEDISPerfusionListe ladeListe()
        {
            PEDISPerfusionListe PEDISPerfusionListe = new DatenbehaelterXml<PEDISPerfusionListe, PEDISPerfusion>
            {
                xmlDatei = "FussdokuDDG.PEDISPerfusion"
            }.ladeListe();
            return PEDISPerfusionListe;
        }

        /// <summary>
        /// Matches on speicherWert in the FussdokuDDG.PEDISPerfusion resource.
        /// </summary>
        public static PEDISPerfusion holeOption(string wertSpeicherung)
        {
            PEDISPerfusion PEDISPerfusion = new DatenbehaelterXml<PEDISPerfusionListe, PEDISPerfusion>
            {
                xmlDatei = "FussdokuDDG.PEDISPerfusion",
                predictorElement = x => x.speicherWert == wertSpeicherung
            }.ladeDatensatz();
            return PEDISPerfusion;
        }
    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class PEDISPerfusionListe : List<PEDISPerfusion>
    {
    }

    /// <summary>
    /// Options from FussdokuDDG.PEDISSensation, the last of the four PEDIS types.
    /// </summary>
    [DataContract(Name = "option", Namespace = "")]
    public class PEDISSensation : AuswahlOption
    {
        public static PEDISSensationListe ladeListe()
        {
            PEDISSensationListe PEDISSensationListe = new DatenbehaelterXml<PEDISSensationListe, PEDISSensation>
            {
                xmlDatei = "FussdokuDDG.PEDISSensation"
            }.ladeListe();
            return PEDISSensationListe;
        }

        /// <summary>
        /// Matches on speicherWert in the FussdokuDDG.PEDISSensation resource, the same one
        /// ladeListe reads.
        /// </summary>
        public static PEDISSensation holeOption(string wertSpeicherung)
        {
            PEDISSensation PEDISSensation = new DatenbehaelterXml<PEDISSensationListe, PEDISSensation>
            {
                xmlDatei = "FussdokuDDG.PEDISSensation",
                predictorElement = x => x.speicherWert == wertSpeicherung
            }.ladeDatensatz();
            return PEDISSensation;
        }
    }

    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class PEDISSensationListe : List<PEDISSensation>
    {
    }
}
