/*
 * Loads the MRSA selection options from the "FussdokuDDG.MRSA" xml source, either as the full list
 * or as the single entry whose speicherWert equals a given string.
 */
using System;
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.FussdokuDdg {
    [DataContractAttribute (Name = "option", Namespace = "")]
    public class FussdokuMRSA : AuswahlOption {

        public static FussdokuMRSAListe ladeListe () {
            return new DatenbehaelterXml<FussdokuMRSAListe, FussdokuMRSA> { xmlDatei = "FussdokuDDG.MRSA" }.ladeListe ();
        }

        /// <summary>
        /// The predicate matches speicherWert with ordinal, case-sensitive string equality.
        /// </summary>
        public static FussdokuMRSA holeOption (String wertSpeicherung) {
            return new DatenbehaelterXml<FussdokuMRSAListe, FussdokuMRSA> { xmlDatei = "FussdokuDDG.MRSA", predictorElement = x => x.speicherWert == wertSpeicherung }.ladeDatensatz ();
        }
    }
}
