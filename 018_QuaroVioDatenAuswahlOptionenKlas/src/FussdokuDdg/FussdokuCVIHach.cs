/*
 * Loads the CVIHach selection options from the "FussdokuDDG.CVIHach" xml source: ladeListe returns
 * every entry, and holeOption returns the entry whose speicherWert equals the given string.
 */
using System;
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.FussdokuDdg {
    [DataContractAttribute (Name = "option", Namespace = "")]
    public class FussdokuCVIHach : AuswahlOption {
        public static FussdokuCVIHachListe ladeListe () {
            return new DatenbehaelterXml<FussdokuCVIHachListe, FussdokuCVIHach> { xmlDatei = "FussdokuDDG.CVIHach" }.ladeListe ();
        }


        /// <summary>
        /// The predicate compares strings with ==, which is ordinal and case-sensitive, so "1" and
        /// " 1" are different stored values.
        /// </summary>
        public static FussdokuCVIHach holeOption (String wertSpeicherung) {
            return new DatenbehaelterXml<FussdokuCVIHachListe, FussdokuCVIHach> { xmlDatei = "FussdokuDDG.CVIHach", predictorElement = x => x.speicherWert == wertSpeicherung }.ladeDatensatz ();
        }
    }
}
