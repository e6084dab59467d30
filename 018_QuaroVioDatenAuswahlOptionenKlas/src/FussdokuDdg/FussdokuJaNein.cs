/*
 * Loads the FussdokuJaNein selection options from the "FussdokuDDG.FussdokuJaNein" xml source, as
 * the full list or as the entry whose speicherWert equals a given string.
 */
using System;
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.FussdokuDdg {
    [DataContractAttribute (Name = "option", Namespace = "")]
    public class FussdokuJaNein : AuswahlOption {
        public static FussdokuJaNeinListe ladeListe () {
            return new DatenbehaelterXml<FussdokuJaNeinListe, FussdokuJaNein> { xmlDatei = "FussdokuDDG.FussdokuJaNein" }.ladeListe ();
        }

        /// <summary>
        /// A new container is built for each lookup, with a predicate that compares speicherWert
        /// ordinally to the argument.
        /// </summary>
        public static FussdokuJaNein holeOption (String wertSpeicherung) {
            return new DatenbehaelterXml<FussdokuJaNeinListe, FussdokuJaNein> { xmlDatei = "FussdokuDDG.FussdokuJaNein", predictorElement = x => x.speicherWert == wertSpeicherung }.ladeDatensatz ();
        }
    }
}
