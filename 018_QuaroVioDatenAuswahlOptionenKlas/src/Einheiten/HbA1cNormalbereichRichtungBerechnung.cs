/*
 * Models the direction of an HbA1c normal-range calculation as a selectable option read from the
 * Einheiten.HbA1cNormalbereichRichtungBerechnung resource. ladeListe returns all entries, and the
 * string holeOption selects one by speicherWert. The enum overload and holeOptionRichtungVon first
 * translate to a stored string and then delegate to that string lookup. The two constants are the
 * speicherWert values the code maps the two directions to.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten
{
    [DataContract(Name = "option", Namespace = "")]
    public class HbA1cNormalbereichRichtungBerechnung : AuswahlOption
    {
        /// <summary>
        /// These stored values are matched against speicherWert. Changing them changes which
        /// resource entry holeOption(richtung) and holeOptionRichtungVon return.
        /// </summary>
        public const string RICHTUNGBERECHNUNGVONNORMALBEREICH = "1";
        public const string RICHTUNGBERECHNUNGAUSNORMALBEREICH = "2";

        /// <summary>
        /// Builds a fresh DatenbehaelterXml on every call and returns the list ladeListe produces;
        /// no sorting is applied here.
        /// </summary>
        public static HbA1cNormalbereichRichtungBerechnungListe ladeListe()
        {
            HbA1cNormalbereichRichtungBerechnungListe HbA1cNormalbereichRichtungBerechnungListe = new DatenbehaelterXml<HbA1cNormalbereichRichtungBerechnungListe, HbA1cNormalbereichRichtungBerechnung>
            {
                xmlDatei = "Einheiten.HbA1cNormalbereichRichtungBerechnung"
            }.ladeListe();
            return HbA1cNormalbereichRichtungBerechnungListe;
        }

        /// <summary>
        /// Matches by exact, case-sensitive string equality on speicherWert.
        /// </summary>
        public static HbA1cNormalbereichRichtungBerechnung holeOption(string wertSpeicherung)
        {
            HbA1cNormalbereichRichtungBerechnung HbA1cNormalbereichRichtungBerechnung = new DatenbehaelterXml<HbA1cNormalbereichRichtungBerechnungListe, HbA1cNormalbereichRichtungBerechnung>
            {
                xmlDatei = "Einheiten.HbA1cNormalbereichRichtungBerechnung",
                predictorElement = x => x.speicherWert == wertSpeicherung
            }.ladeDatensatz();
            return HbA1cNormalbereichRichtungBerechnung;
        }

        /// <summary>
        /// Maps the calculation direction to its stored value. keine and any unknown
        /// value fall back to an empty string, so the result depends on whether an entry with an
        /// empty speicherWert exists.
        /// </summary>
        public static HbA1cNormalbereichRichtungBerechnung holeOption(AuflistungenEinheitendefinition.richtungBerechnung richtung)
        {
            String speicherWert;

            switch (richtung)
            {
                case (AuflistungenEinheitendefinition.richtungBerechnung.berechnungVonNormalbereich):
                    speicherWert = HbA1cNormalbereichRichtungBerechnung.RICHTUNGBERECHNUNGVONNORMALBEREICH;
                    break;
                case (AuflistungenEinheitendefinition.richtungBerechnung.berechnungAusNormalbereich):
                    speicherWert = HbA1cNormalbereichRichtungBerechnung.RICHTUNGBERECHNUNGAUSNORMALBEREICH;
                    break;
                case (AuflistungenEinheitendefinition.richtungBerechnung.keine):
                    speicherWert = string.Empty;
                    break;
                default:
                    speicherWert = string.Empty;
                    break;
            }

            // Delegates to the string overload, so both entry points share one resource name and
            // one predicate.
            return HbA1cNormalbereichRichtungBerechnung.holeOption(speicherWert);
        }

        /// <summary>
        /// Shortcut for the berechnungVonNormalbereich direction, equal to calling holeOption with
        /// RICHTUNGBERECHNUNGVONNORMALBEREICH.
        /// </summary>
        public static HbA1cNormalbereichRichtungBerechnung holeOptionRichtungVon()
        {
            return HbA1cNormalbereichRichtungBerechnung.holeOption(HbA1cNormalbereichRichtungBerechnung.RICHTUNGBERECHNUNGVONNORMALBEREICH);
        }
    }

    /// <summary>
    /// Uses the generic contract names option and optionen with no namespace. The resource must use
    /// exactly these root and item element names.
    /// </summary>
    [CollectionDataContract(Name = "optionen", Namespace = "")]
    public class HbA1cNormalbereichRichtungBerechnungListe : List<HbA1cNormalbereichRichtungBerechnung>
    {
    }
}
