/*
 * Loads the CVIWidmer selection options from the "FussdokuDDG.CVIWidmer" xml source, either as a
 * complete FussdokuCVIWidmerListe or as the single entry whose speicherWert equals a given string.
 */
using System;
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.FussdokuDdg {
    [DataContractAttribute (Name = "option", Namespace = "")]
    public class FussdokuCVIWidmer : AuswahlOption {
        public static FussdokuCVIWidmerListe ladeListe () {
            return new DatenbehaelterXml<FussdokuCVIWidmerListe, FussdokuCVIWidmer> { xmlDatei = "FussdokuDDG.CVIWidmer" }.ladeListe ();
        }

        /// <summary>
        /// Each call creates a new DatenbehaelterXml whose predicate compares speicherWert with the
        /// argument.
        /// </summary>
        public static FussdokuCVIWidmer holeOption (String wertSpeicherung) {
            return new DatenbehaelterXml<FussdokuCVIWidmerListe, FussdokuCVIWidmer> { xmlDatei = "FussdokuDDG.CVIWidmer", predictorElement = x => x.speicherWert == wertSpeicherung }.ladeDatensatz ();
        }
    }
}
