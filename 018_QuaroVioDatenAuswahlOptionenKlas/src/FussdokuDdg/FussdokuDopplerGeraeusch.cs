/*
 * Loads the DopplerGeraeusch selection options from the "FussdokuDDG.DopplerGeraeusch" xml source;
 * ladeListe returns all of them, and holeOption returns the one whose speicherWert matches the
 * given string.
 */
using System;
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.FussdokuDdg {
    [DataContractAttribute (Name = "option", Namespace = "")]
    public class FussdokuDopplerGeraeusch : AuswahlOption {
        public static FussdokuDopplerGeraeuschListe ladeListe () {
            return new DatenbehaelterXml<FussdokuDopplerGeraeuschListe, FussdokuDopplerGeraeusch> { xmlDatei = "FussdokuDDG.DopplerGeraeusch" }.ladeListe ();
        }

        /// <summary>
        /// Matching uses string ==, an ordinal and case-sensitive comparison, so a stored "01" is
        /// not found by passing "1".
        /// </summary>
        public static FussdokuDopplerGeraeusch holeOption (String wertSpeicherung) {
            return new DatenbehaelterXml<FussdokuDopplerGeraeuschListe, FussdokuDopplerGeraeusch> { xmlDatei = "FussdokuDDG.DopplerGeraeusch", predictorElement = x => x.speicherWert == wertSpeicherung }.ladeDatensatz ();
        }
    }
}
