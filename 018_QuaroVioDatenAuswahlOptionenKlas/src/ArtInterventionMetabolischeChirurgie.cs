/*
 * Supplies the intervention options for metabolic surgery from the embedded resource
 * MetabolischeChirurgie.MetabolischeChirurgie, together with the list type they deserialize into.
 * ladeListe returns every entry and holeOption returns a single one.
 */
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    [DataContract(Name = "option", Namespace = "")]
    public class ArtInterventionMetabolischeChirurgie : AuswahlOptionen.BasisKlassen.AuswahlOption
    {
		public ArtInterventionMetabolischeChirurgie() : base() { }

		public static ArtInterventionMetabolischeChirurgieListe ladeListe()
        {
            return new DatenbehaelterXml<ArtInterventionMetabolischeChirurgieListe,
                        ArtInterventionMetabolischeChirurgie>()
            {
                xmlDatei = "MetabolischeChirurgie.MetabolischeChirurgie",
            }.ladeListe();
        }

        /// <summary>
        /// Matching uses ordinal, case-sensitive string equality on speicherWert, so a value that
        /// differs only in case finds nothing and the result is null.
        /// </summary>
        public static ArtInterventionMetabolischeChirurgie holeOption(string wertSpeicherung)
        {
            return new DatenbehaelterXml<ArtInterventionMetabolischeChirurgieListe,
                ArtInterventionMetabolischeChirurgie>()
            {
                xmlDatei = "MetabolischeChirurgie.MetabolischeChirurgie",
                predictorElement = (x => x.speicherWert == wertSpeicherung)

            }.ladeDatensatz();

        }
    }

    /// <summary>
    /// The collection contract names the root element optionen and the option contract names each
    /// entry option, both without an XML namespace. The resource must use exactly these element
    /// names for the serializer to read it.
    /// </summary>
    [CollectionDataContractAttribute(Name = "optionen", Namespace = "")]
    public class ArtInterventionMetabolischeChirurgieListe : List<ArtInterventionMetabolischeChirurgie>
    {
		public ArtInterventionMetabolischeChirurgieListe() : base() { }
    }
}
