/*
 * Declares the diagnosis-type pick list read from the embedded resource ICD.ArtDiagnose and its
 * list type. One method returns the whole list and one returns a single entry.
 */
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    [DataContract(Name = "option", Namespace = "")]
    public class ArtDiagnose : AuswahlOptionen.BasisKlassen.AuswahlOption
    {
		public ArtDiagnose() : base() { }

        public static ArtDiagnoseListe ladeListe()
        {
            return new DatenbehaelterXml<ArtDiagnoseListe,
                        ArtDiagnose>()
            {
                xmlDatei = "ICD.ArtDiagnose"
            }.ladeListe();
        }

        /// <summary>
        /// Unlike most option lookups here, this matches on the integer schluessel rather than on
        /// speicherWert. The first option with that key wins, and no match gives null.
        /// </summary>
        public static ArtDiagnose holeOption(int schluessel)
        {
            return new DatenbehaelterXml<ArtDiagnoseListe,
                                        ArtDiagnose>()
            {
                xmlDatei = "ICD.ArtDiagnose",
                predictorElement = (x=>x.schluessel == schluessel)
                
            }.ladeDatensatz();
        
        }
    }

    [CollectionDataContractAttribute(Name = "optionen", Namespace = "")]
    public class ArtDiagnoseListe : List<ArtDiagnose>
    {
		public ArtDiagnoseListe() : base() { }
	}
}
