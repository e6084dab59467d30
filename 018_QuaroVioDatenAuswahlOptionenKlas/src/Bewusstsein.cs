/*
 * Describes the consciousness-state pick list loaded from the embedded resource
 * Verlauf.Bewusstsein and its list type. ladeListe returns all entries and holeOption returns one.
 */
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    [DataContract(Name = "option", Namespace = "")]
    public class Bewusstsein : AuswahlOptionen.BasisKlassen.AuswahlOption
    {
		public Bewusstsein() : base() { }

		public static BewusstseinListe ladeListe()
        {
            return new DatenbehaelterXml<BewusstseinListe,
                        Bewusstsein>()
            {
                xmlDatei = "Verlauf.Bewusstsein"
            }.ladeListe();
        }

        /// <summary>
        /// Each call builds a new container and runs a new lookup. It returns the first option
        /// whose speicherWert equals wertSpeicherung, or null if none does.
        /// </summary>
        public static Bewusstsein holeOption(string wertSpeicherung)
        {
            return new DatenbehaelterXml<BewusstseinListe,
                Bewusstsein>()
            {
                xmlDatei = "Verlauf.Bewusstsein",
                predictorElement = (x => x.speicherWert == wertSpeicherung)

            }.ladeDatensatz();

        }
    }

    [CollectionDataContractAttribute(Name = "optionen", Namespace = "")]
    public class BewusstseinListe : List<Bewusstsein>
    {
		public BewusstseinListe() : base() { }
	}
}
