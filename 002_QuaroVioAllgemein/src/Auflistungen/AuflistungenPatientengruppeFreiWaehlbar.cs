/*
 * Provides the enumerations for freely chosen patient groups: how a time range is picked, which
 * Excel export runs, and the element kinds and element commands. None of the four enums sets
 * explicit numbers, so each value is its declaration position counted from 0.
 */
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenPatientengruppeFreiWaehlbar
    {
        #region Enum


        public enum artAuswahlZeitraum
        {
            zeitraum,
            monate
        }

        public enum artExportExcel
        {
            [Woerterbucheintrag("wbPatientendaten")]
            exportPatienten,
            [Woerterbucheintrag("wbVerlaufsdaten")]
            exportVerlauf
        }

        /// <summary>
        /// Each EnumMember string repeats the member name exactly. The implicit numbers run from 0
        /// (Auswahl) to 10 (Zeitraum), so inserting a member shifts every later number.
        /// </summary>
        public enum elementArt
        {
            [EnumMember(Value = "Auswahl")]
            Auswahl,
            [EnumMember(Value = "Bereich")]
            Bereich,
            [EnumMember(Value = "Datum")]
            Datum,
            [EnumMember(Value = "DatumInt")]
            DatumInt,
            [EnumMember(Value = "Kriterium")]
            Kriterium,
            [EnumMember(Value = "Ort")]
            Ort,
            [EnumMember(Value = "Text")]
            Text,
            [EnumMember(Value = "AuswahlBereich")]
            AuswahlBereich,
            [EnumMember(Value = "Checkbox")]
            Checkbox,
            [EnumMember(Value = "WeiteresFeld")]
            WeiteresFeld,
            [EnumMember(Value = "Zeitraum")]
            Zeitraum
        }

        /// <summary>
        /// Implicit values run from 0 (ArztbriefEmpfaenger) to 6 (OrtBetreuungInitial), and each
        /// EnumMember string equals the name.
        /// </summary>
        public enum elementKommando
        {
            [EnumMember(Value = "ArztbriefEmpfaenger")]
            ArztbriefEmpfaenger,
            [EnumMember(Value = "ICD")]
            ICD,
            [EnumMember(Value = "Typ0SubTyp")]
            Typ0SubTyp,
            [EnumMember(Value = "Typ3Kategorie")]
            Typ3Kategorie,
            [EnumMember(Value = "Typ3SubTyp")]
            Typ3SubTyp,
            [EnumMember(Value = "Kostentraeger")]
            Kostentraeger,
            [EnumMember(Value = "OrtBetreuungInitial")]
            OrtBetreuungInitial
        }

        #endregion
    }
}
