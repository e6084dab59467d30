/*
 * Loads the PAVK selection options from the "FussdokuDDG.PAVK" xml source: ladeListe returns every
 * entry, and holeOption returns the entry whose speicherWert equals the argument.
 */
using System;
using System.Runtime.Serialization;

using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.FussdokuDdg {
    [DataContractAttribute (Name = "option", Namespace = "")]
    public class FussdokuPAVK : AuswahlOption {
        public static FussdokuPAVKListe ladeListe () {
            return new DatenbehaelterXml<FussdokuPAVKListe, FussdokuPAVK> { xmlDatei = "FussdokuDDG.PAVK" }.ladeListe ();
        }

        /// <summary>
        /// Lookup is by stored string value, not by key, using ordinal string equality.
        /// </summary>
        public static FussdokuPAVK holeOption (String wertSpeicherung) {
            return new DatenbehaelterXml<FussdokuPAVKListe, FussdokuPAVK> { xmlDatei = "FussdokuDDG.PAVK", predictorElement = x => x.speicherWert == wertSpeicherung }.ladeDatensatz ();
        }
    }
}
