/*
 * Loads the FussdokuePNP selection options from the xml source named "FussdokuDDG.PNP", as the
 * full list or as the entry whose speicherWert equals a given string.
 */
using System;
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.FussdokuDdg {
    [DataContractAttribute (Name = "option", Namespace = "")]
    public class FussdokuePNP : AuswahlOption {

        public static FussdokuePNPListe ladeListe () {
            return new DatenbehaelterXml<FussdokuePNPListe, FussdokuePNP> { xmlDatei = "FussdokuDDG.PNP" }.ladeListe ();
        }

        /// <summary>
        /// The source name is "FussdokuDDG.PNP" and not the class name, and matching uses ordinal
        /// string equality.
        /// </summary>
        public static FussdokuePNP holeOption (String wertSpeicherung) {
            return new DatenbehaelterXml<FussdokuePNPListe, FussdokuePNP> { xmlDatei = "FussdokuDDG.PNP", predictorElement = x => x.speicherWert == wertSpeicherung }.ladeDatensatz ();
        }
    }
}
