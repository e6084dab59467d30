/*
 * Pairs each XML entry from "DDGAnerkennung.ArtBasisAnerkennungDiabetologikum" with a member of
 * the enum AuflistungenDdgAnerkennung.artBasisAnerkennungDiabetologikum. Both lookups use
 * XmlDatenbehaelter, whose third type argument is that enum. holeOption then sets the enum
 * property from the entry's schluessel, while ladeListe returns the result of ListeLaden without
 * setting the property itself.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.DdgAnerkennung
{
    [DataContract(Name = "option", Namespace = "")]
    public class ArtBasisAnerkennungDiabetologikum:AuswahlOption
    {
		// Deklaration der Attribute 
		AuflistungenDdgAnerkennung.artBasisAnerkennungDiabetologikum _basisAnerkennungDiabetologikumArt;

		// Deklaration der Properties 
		[AuswahlOptionAuflistung]
		public AuflistungenDdgAnerkennung.artBasisAnerkennungDiabetologikum basisAnerkennungDiabetologikumArt
		{
			// The property carries no DataMember, so under the DataContract it is not read from
			// the XML; holeOption fills it after loading.
			get
			{
				return _basisAnerkennungDiabetologikumArt;
			}
			set
			{
				_basisAnerkennungDiabetologikumArt = value;
			}
		} // basisAnerkennungDiabetologikumArt end

		// Deklaration der Methoden 

		public static ArtBasisAnerkennungDiabetologikumListe ladeListe()
		{
			string xmlDatei = "DDGAnerkennung.ArtBasisAnerkennungDiabetologikum";
			XmlDatenbehaelter<ArtBasisAnerkennungDiabetologikumListe, ArtBasisAnerkennungDiabetologikum, AuflistungenDdgAnerkennung.artBasisAnerkennungDiabetologikum> tmpDatenbehaelterXml = new XmlDatenbehaelter<ArtBasisAnerkennungDiabetologikumListe, ArtBasisAnerkennungDiabetologikum, AuflistungenDdgAnerkennung.artBasisAnerkennungDiabetologikum>
			{
				xmlDatei = xmlDatei
			};
			return tmpDatenbehaelterXml.ListeLaden();
		} // ladeListe End 

		public static ArtBasisAnerkennungDiabetologikum holeOption(string wertSpeicherung)
		{
			ArtBasisAnerkennungDiabetologikum tmpEin;
			string xmlDatei = "DDGAnerkennung.ArtBasisAnerkennungDiabetologikum";
			var tmpDatenbehaelterXml = new XmlDatenbehaelter<ArtBasisAnerkennungDiabetologikumListe, ArtBasisAnerkennungDiabetologikum, AuflistungenDdgAnerkennung.artBasisAnerkennungDiabetologikum>
			{
				xmlDatei = xmlDatei,
				predictorElement = x => x.speicherWert == wertSpeicherung
			};
			tmpEin = tmpDatenbehaelterXml.ladeDatensatz();
			// The cast maps schluessel to the enum member with the same number, for example
			// schluessel 4 to the member whose value is 4. A number with no matching member still
			// converts, because C# enum casts do not check the range.
			tmpEin.basisAnerkennungDiabetologikumArt = (AuflistungenDdgAnerkennung.artBasisAnerkennungDiabetologikum)tmpEin.schluessel;
			return tmpEin;
		} // holeOption end 
	}

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class ArtBasisAnerkennungDiabetologikumListe : List<ArtBasisAnerkennungDiabetologikum>
	{
	}

}
