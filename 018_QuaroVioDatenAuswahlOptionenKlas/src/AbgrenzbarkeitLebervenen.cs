/*
 * Defines one pick-list option type whose entries come from the embedded resource
 * SonographieLeber.Venen, plus the list type they are deserialized into. Each static method builds
 * a fresh DatenbehaelterXml, so the ".xml" suffix the container adds to xmlDatei is applied only
 * once per load.
 */
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    [DataContract(Name = "option", Namespace = "")]
    public class AbgrenzbarkeitLebervenen : AuswahlOptionen.BasisKlassen.AuswahlOption
    {
		public AbgrenzbarkeitLebervenen() : base() { }

        public static AbgrenzbarkeitLebervenenListe ladeListe()
        {
            return new DatenbehaelterXml<AbgrenzbarkeitLebervenenListe,
                        AbgrenzbarkeitLebervenen>()
            {
                xmlDatei = "SonographieLeber.Venen",
            }.ladeListe();
        }

        /// <summary>
        /// Finds the option whose speicherWert equals wertSpeicherung. Strings are compared
        /// ordinally and case-sensitively. The container's ladeListenElement takes the first match,
        /// or null when none matches.
        /// </summary>
        public static AbgrenzbarkeitLebervenen holeOption(string wertSpeicherung)
        {
            return new DatenbehaelterXml<AbgrenzbarkeitLebervenenListe,
                AbgrenzbarkeitLebervenen>()
            {
                xmlDatei = "SonographieLeber.Venen",
                predictorElement = (x => x.speicherWert == wertSpeicherung)

            }.ladeDatensatz();

        }
    }

    [CollectionDataContractAttribute(Name = "optionen", Namespace = "")]
    public class AbgrenzbarkeitLebervenenListe : List<AbgrenzbarkeitLebervenen>
    {
		public AbgrenzbarkeitLebervenenListe() : base() { }
	}
}
