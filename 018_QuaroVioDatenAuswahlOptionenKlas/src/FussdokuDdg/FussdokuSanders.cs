/*
 * Loads the Sanders selection options from the "FussdokuDDG.Sanders" xml source, either all of
 * them or one by stored value. holeOptionUnbekannt returns the entry stored under
 * SPEICHERWERTUNBEKANNT.
 */
using System;
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.FussdokuDdg {
    [DataContractAttribute (Name = "option", Namespace = "")]
    public class FussdokuSanders : AuswahlOption {

        /// <summary>
        /// This is passed unchanged to holeOption, so it must equal the speicherWert of an entry in
        /// the Sanders xml.
        /// </summary>
        private const String SPEICHERWERTUNBEKANNT = "0";
        public static FussdokuSandersListe ladeListe () {
            return new DatenbehaelterXml<FussdokuSandersListe, FussdokuSanders> { xmlDatei = "FussdokuDDG.Sanders" }.ladeListe ();
        }

        public static FussdokuSanders holeOption (String wertSpeicherung) {
            return new DatenbehaelterXml<FussdokuSandersListe, FussdokuSanders> { xmlDatei = "FussdokuDDG.Sanders", predictorElement = x => x.speicherWert == wertSpeicherung }.ladeDatensatz ();
        }

        /// <summary>
        /// Same as holeOption("0"); the explicit class prefix does not change which method is
        /// called.
        /// </summary>
        public static FussdokuSanders holeOptionUnbekannt () {
            return FussdokuSanders.holeOption (SPEICHERWERTUNBEKANNT);
        }
    }
}
