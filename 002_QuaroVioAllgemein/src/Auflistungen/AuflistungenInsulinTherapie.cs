/*
 * Groups the enumerations used around insulin therapy: therapy form, the reiterNummer values, pump
 * technique, the "none" and bisher/empfohlen markers, preparation kinds and groupings, times of
 * day, display modes and pump import sources. The outer class only holds nested enum types. Each
 * artInsulinTherapie member from ct to minimal points to its reiterNummer counterpart through
 * Reiternummer. Enums marked DataContract serialize through their EnumMember strings, so those
 * strings fix the stored form, not the member names.
 */
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenInsulinTherapie
    {
        #region Enum

        /// <summary>
        /// Enum für die ART der Insulintherapie
        /// </summary>
        [DataContract]
        public enum artInsulinTherapie
        {
            /// <summary>
            /// leer serializes as "0" and is the default value; it carries no Datentyp or
            /// Reiternummer, so it has no reiterNummer counterpart.
            /// </summary>
            [EnumMember(Value = "0"), Woerterbucheintrag("wbTimoTherapieKeine")]
            leer = 0,
            /// <summary>
            /// From ct to minimal, each Reiternummer equals the member's own value minus one: ct =
            /// 1 maps to reiterNummer.ct = 0, and minimal = 6 maps to reiterNummer.minimal = 5.
            /// Each EnumMember Value is the number as text, so the serialized form matches the
            /// integer.
            /// </summary>
            [EnumMember(Value = "1"), Datentyp("CT"), 
                Reiternummer(reiterNummer.ct),
                Woerterbucheintrag("wbStandard1Bis4InjektionenKlammer", "wbStandardschemaBeim")]
            ct = 1,
            [EnumMember(Value = "2"), Datentyp("Mischinsulin"), 
                Reiternummer(reiterNummer.mischins),
                Woerterbucheintrag("wbMischinsulin", "wbMischinsulinBei")]
            mischinsulin = 2,
            [EnumMember(Value = "3"), Datentyp("ICT"), 
                Reiternummer(reiterNummer.ict),
                Woerterbucheintrag("wbICT", "wbICTBei")]
            ict = 3,
            [EnumMember(Value = "4"),
             Datentyp("Pumpe"), Reiternummer(reiterNummer.pumpe),
             Woerterbucheintrag("wbPumpeAID", "wbPumpeAIDBei")]
            pumpe = 4,
            [EnumMember(Value = "5"), Datentyp("FreiesSchema"), 
                Reiternummer(reiterNummer.frei),
                Woerterbucheintrag("wbSchemaFrei", "wbMaskeFreiBei")]
            frei = 5,
            [EnumMember(Value = "6"), Datentyp("Minimaldokumentation"),
             Reiternummer(reiterNummer.minimal),
             Woerterbucheintrag("wbMinimaldokumentation", "wbMinimaldokumentationBei")]
            minimal = 6,
            /// <summary>
            /// keine jumps to 9, leaving 7 and 8 unused; it has a Datentyp but neither Reiternummer
            /// nor Woerterbucheintrag.
            /// </summary>
            [EnumMember(Value = "9"), Datentyp("Ernaehrung")]
            keine = 9,
            /// <summary>
            /// Rechenweg der Übersicht (CT.berechneUebersicht), keine Therapieart; wird nicht gespeichert.
            /// </summary>
            immer,
            /// <summary>
            /// immer and the members after it carry no EnumMember, so the data contract leaves them
            /// out; they take 10 to 14 implicitly, counting on from keine = 9 (immerNurStandard =
            /// 11, sonstige = 14).
            /// </summary>
            immerNurStandard,
            immerNurRechnungsweg,
            unbekannt,
            sonstige
        }

        /// <summary>
        /// Runs 0 to 5 in the same order as artInsulinTherapie ct to minimal; keine = -1 lies
        /// outside that range, and no artInsulinTherapie member names it.
        /// </summary>
        public enum reiterNummer
        {
            ct = 0,
            mischins = 1,
            ict = 2,
            pumpe = 3,
            frei = 4, 
            minimal = 5,
            keine = -1
        }

        /// <summary>
        /// nichtGesetzt = 0 is the default, so an unassigned value reads as neither choice.
        /// </summary>
        public enum artVerarbeitungKeineInsulintherapieSetzen
        {
            nichtGesetzt = 0,
            keineInsulintherapieSetzen = 1,
            keineInsulintherapieNichtSetzen = 2
        }

        public enum artTechnikPumpe
        {
            [Woerterbucheintrag("wbPumpeSensorUnterstuetztKurz")]
            sup = 0,
            [Woerterbucheintrag("wbLGS")]
            lgs = 1,
            [Woerterbucheintrag("wbPLGS")]
            plgs = 2,
            [Woerterbucheintrag("wbHybridClosedLoop")]
            hybridClosedLoop = 3,
            [Woerterbucheintrag("wbOpenAPS")]
            openAPS = 4
        }

        public enum artKeineInsulintherapie
        {
            keineInsulintherapieNichtGesetzt = 0,
            keineInsulintherapieBisher = 1,
            keineInsulintherapieEmpfohlen = 2,
            /// <summary>
            /// Value 3 equals the bitwise OR of keineInsulintherapieBisher = 1 and
            /// keineInsulintherapieEmpfohlen = 2, though the enum has no Flags attribute.
            /// </summary>
            keineInsulintherapieBisherEmpfohlen = 3
        }

        /// <summary>
        /// Because default(bisherEmpfohlen) is keine = 0, KeinWert = -1 appears only when assigned
        /// explicitly.
        /// </summary>
        public enum bisherEmpfohlen
        {
            /// <summary>
            /// weder bisher noch empfohlen (Vorgabe)
            /// </summary>
            keine = 0,
            [Woerterbucheintrag("wbTherapieBisherMinuskel", "wbBisher")]
            bisher = 1,
            [Woerterbucheintrag("wbTherapieEmpfohlenMinuskel", "wbEmpfohlen")]
            empfohlen = 2,
            sonstiges = 3,
            /// <summary>
            /// kein Wert gesetzt
            /// </summary>
            KeinWert = -1
        }

        /// <summary>
        /// Each EnumMember Value is the member name in lower case, for example insulinFuerPumpe as
        /// "insulinfuerpumpe" and feste_Mischung as "feste_mischung". The serialized form is
        /// therefore text, and a case-insensitive name match finds the same member.
        /// </summary>
        [DataContract]
        public enum artInsulinPraeparat
        {
            [EnumMember(Value = "standard")]
            standard = 0,
            [EnumMember(Value = "insulinfuerpumpe")]
            insulinFuerPumpe = 1,
            [EnumMember(Value = "pumpe")]
            pumpe = 2,
            [EnumMember(Value = "wocheninsulin")]
            wocheninsulin = 3,
            [EnumMember(Value = "keineintrag")]
            keinEintrag = 4,
            [EnumMember(Value = "bolus")]
            bolus = 5,
            [EnumMember(Value = "feste_mischung")]
            feste_Mischung = 6,
            [EnumMember(Value = "basal")]
            basal = 7,
            [EnumMember(Value = "basalrate")]
            basalrate = 8
        }

        /// <summary>
        /// Values run -1 to 11 with 8 unused, and each EnumMember Value is the number as text, so
        /// ultraschnell serializes as "9"; leer2 = -1 sits below the default leer = 0.
        /// </summary>
        [DataContract]
        public enum insulinpraeparatGruppierung
        {
            [EnumMember(Value = "-1"), Woerterbucheintrag("wbIgnorieren")]
            leer2 = -1,
            [EnumMember(Value = "0"), Woerterbucheintrag("wbUeberschriftKeinInsulinAusgewaehlt")]
            leer = 0,
            [Woerterbucheintrag("wbAnalogonSchnellWirksam"), EnumMember(Value = "1")]
            schnell = 1,
            [Woerterbucheintrag("wbNormalinsulin"), EnumMember(Value = "2")]
            normal = 2,
            [Woerterbucheintrag("wbNPHInsulin"), EnumMember(Value = "3")]
            nph = 3,
            [Woerterbucheintrag("wbAnalogonLangWirksam"), EnumMember(Value = "4")]
            lang = 4,
            [Woerterbucheintrag("wbMischinsulin"), EnumMember(Value = "5")]
            misch = 5,
            [Woerterbucheintrag("wbSonstigesNichtMehrVerfuegbarImport"), EnumMember(Value = "6")]
            sonstiges = 6,
            [Woerterbucheintrag("wbInsulinpumpe"), EnumMember(Value = "7")]
            pumpe = 7,
            [Woerterbucheintrag("wbAnalogonUltraSchnellWirksam"), EnumMember(Value = "9")]
            ultraschnell = 9,
            [Woerterbucheintrag("wbAnalogonLangWirksamGLP1Analoga"), EnumMember(Value = "10")]
            langglp1 = 10,
            [Woerterbucheintrag("wbWocheninsulin"), EnumMember(Value = "11")]
            wocheninsulin = 11
        }

        /// <summary>
        /// insulinArt and insulinTyp share names only for 0 and 1: value 2 is mischung here but
        /// wocheninsulin in insulinTyp.
        /// </summary>
        [DataContract]
        public enum insulinArt
        {
            schnell = 0,
            verzoegert = 1,
            mischung = 2,
            woche = 3,
            wochepraeparat = 4
        }

        [DataContract]
        public enum insulinTyp
        {
            schnell = 0,
            verzoegert = 1,
            wocheninsulin = 2
        }

        /// <summary>
        /// Starts at 1, so default(tageszeiten) = 0 matches no member.
        /// </summary>
        public enum tageszeiten
        {
            [Woerterbucheintrag("wbFruehstueck")]
            frueh = 1,
            [Woerterbucheintrag("wbZwischenmahlzeit1")]
            zm1 = 2,
            [Woerterbucheintrag("wbZwischenmahlzeit2")]
            zm2 = 3,
            [Woerterbucheintrag("wbMittagessen")]
            mittag = 4,
            [Woerterbucheintrag("wbZwischenmahlzeit3")]
            zm3 = 5,
            [Woerterbucheintrag("wbAbendessen")]
            abend = 6,
            [Woerterbucheintrag("wbSpaetmahlzeit")]
            spaet = 7,
            [Woerterbucheintrag("wbWocheninsulin")]
            wocheninsulin = 8
        }

        /// <summary>
        /// Zero-based with four members, so the numbers differ from tageszeiten: spaet is 3 here
        /// but 7 there.
        /// </summary>
        public enum tageszeiten2
        {
            morgens = 0,
            mittags = 1,
            abends = 2,
            spaet = 3
        }

        public enum artDarstellungInsulinpraeparat
        {
            anzeigeStandard = 0,
            anzeigePumpeTherapie = 1,
            anzeigeNurPumpe = 2,
            anzeigeWocheninsulin = 3,
            anzeigePatientengruppeFreiwaehlbar = 4,
            alleAnzeigen = 5,
            aktuellHoch = 6,
            aenderungAbCA1 = 7,
            aenderungUnter1 = 8,
            aenderungUnter1_NoBasalrate = 9,
            artPumpe = 10,
            artPatient = 11,
            Platzhalter = 12
        }

        public enum artEinlesenPumpe
        {
            [Woerterbucheintrag("wbInuslinpumpeDatenimportSmartPixPumpe")]
            smartPixPumpe = 0,
            [Woerterbucheintrag("wbInuslinpumpeDatenimportSmartPixSoftware")]
            smartPixSoftware = 1,
            [Woerterbucheintrag("wbInuslinpumpeDatenimportSmartPixRoche360")]
            roche360 = 2,
            [Woerterbucheintrag("wbInuslinpumpeDatenimportMedtronic")]
            medtronic = 3,
            [Woerterbucheintrag("wbInuslinpumpeDatenimportDatei")]
            datei = 4
        }

        #endregion
    }
}
