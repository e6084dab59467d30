/*
 * Loads the Reflex selection options from the "FussdokuDDG.Reflex" xml source, either as the
 * complete list or as the one entry whose speicherWert matches a given string.
 */
using System;
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.FussdokuDdg {
    [DataContractAttribute (Name = "option", Namespace = "")]
    public class FussdokuReflex : AuswahlOption {
        public static FussdokuReflexListe ladeListe () {
            return new DatenbehaelterXml<FussdokuReflexListe, FussdokuReflex> { xmlDatei = "FussdokuDDG.Reflex" }.ladeListe ();
        }

        /// <summary>
        /// A fresh container is built per call, with a predicate comparing speicherWert ordinally
        /// to the argument.
        /// </summary>
        public static FussdokuReflex holeOption (String wertSpeicherung) {
            return new DatenbehaelterXml<FussdokuReflexListe, FussdokuReflex> { xmlDatei = "FussdokuDDG.Reflex", predictorElement = x => x.speicherWert == wertSpeicherung }.ladeDatensatz ();
        }
    }
}
