/*
 * Loads the CVIArt selection options from the "FussdokuDDG.CVIArt" xml source, either the whole
 * list or one entry picked by stored value, and tests an option's key against SCHLUESSELHACH.
 */
using System;
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.FussdokuDdg {

    [DataContractAttribute (Name = "option", Namespace = "")]
    public class FussdokuCVIArt : AuswahlOption {
        /// <summary>
        /// istHach compares an option's schluessel with this value and answers true only on
        /// equality.
        /// </summary>
        private const int SCHLUESSELHACH = 2;

        public static FussdokuCVIArtListe ladeListe () {
            return new DatenbehaelterXml<FussdokuCVIArtListe, FussdokuCVIArt> { xmlDatei = "FussdokuDDG.CVIArt" }.ladeListe ();
        }

        public static FussdokuCVIArt holeOption (String speicherwert) {
            return new DatenbehaelterXml<FussdokuCVIArtListe, FussdokuCVIArt> { xmlDatei = "FussdokuDDG.CVIArt", predictorElement = x => x.speicherWert == speicherwert }.ladeDatensatz ();
        }

        /// <summary>
        /// The key comes from the base helper, so an option with schluessel 2 yields true and one
        /// with 3 yields false.
        /// </summary>
        public static Boolean istHach (FussdokuCVIArt cviArt) {
            return AuswahlOption.holeAuswahlOptionSchluessel (cviArt) == SCHLUESSELHACH;
        }
    }
}
