/*
 * Loads the Levin selection options from the "FussdokuDDG.Levin" xml source, either all of them or
 * one by stored value. holeOptionUnbekannt is a shortcut for the entry stored under
 * SPEICHERWERTUNBEKANNT.
 */
using System;
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.FussdokuDdg {
    [DataContractAttribute (Name = "option", Namespace = "")]
    public class FussdokuLevin : AuswahlOption {

        /// <summary>
        /// This is passed to holeOption as is, so it has to equal the speicherWert of one entry in
        /// the Levin xml.
        /// </summary>
        private const String SPEICHERWERTUNBEKANNT = "0";
        public static FussdokuLevinListe ladeListe () {
            return new DatenbehaelterXml<FussdokuLevinListe, FussdokuLevin> { xmlDatei = "FussdokuDDG.Levin" }.ladeListe ();
        }

        public static FussdokuLevin holeOption (String wertSpeicherung) {
            return new DatenbehaelterXml<FussdokuLevinListe, FussdokuLevin> { xmlDatei = "FussdokuDDG.Levin", predictorElement = x => x.speicherWert == wertSpeicherung }.ladeDatensatz ();
        }

        /// <summary>
        /// Equivalent to holeOption("0"), with the same ordinal string match.
        /// </summary>
        public static FussdokuLevin holeOptionUnbekannt () {
            return holeOption (SPEICHERWERTUNBEKANNT);
        }
    }
}
