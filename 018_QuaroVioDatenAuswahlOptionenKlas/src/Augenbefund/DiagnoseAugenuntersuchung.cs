/*
 * Loads diagnosis options from the XML source keyed "Augenbefund.Augenuntersuchung" and answers
 * questions about a chosen value. holeOption is the single lookup path: the default helper and
 * holeBezeichnungKurz (through the base-class helper) both end in it, so its normalisation of the
 * stored value applies to each of them. The istWert checks compare the stored value with the
 * constants below.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;


namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Augenbefund
{
    [DataContract(Name = "option", Namespace = "")]
    public class DiagnoseAugenuntersuchung : AuswahlOption
    {
		/// <summary>
		/// These stored values are compared as strings. "0" is the not-performed default used by
		/// istWertBefuellt and setzeStandardwertNichtDurchgefuehrt, and "11" is the value tested by
		/// istWertBlindheit.
		/// </summary>
		public const string SPEICHERWERTNICHTDURCHGEFUEHRT = "0";
		public const string SPEICHERWERTBLINDHEIT = "11";
		public const string SPEICHERWERTKEINERETINOPATHIE = "2";

		public static DiagnoseAugenuntersuchungListe ladeListe()
		{
			string tmpXmlDatei = "Augenbefund.Augenuntersuchung";
			DatenbehaelterXml<DiagnoseAugenuntersuchungListe, DiagnoseAugenuntersuchung> tmpDatenbehaelter = new DatenbehaelterXml<DiagnoseAugenuntersuchungListe, DiagnoseAugenuntersuchung>
			{
				xmlDatei = tmpXmlDatei
			};

			var tmpListe = tmpDatenbehaelter.ladeListe();
			return tmpListe;
		} // ladeListe end 

		public static DiagnoseAugenuntersuchung holeOption(string wertSpeicherung)
		{
			// Normalises the argument through the base-class helper before the filter below
			// captures it, unlike Augenbehandlung.holeOption, which compares the raw string.
			wertSpeicherung = AuswahlOption.anpassungNumerischeSpeicherwerte(wertSpeicherung);
			string tmpXmlDatei = "Augenbefund.Augenuntersuchung";
			DatenbehaelterXml<DiagnoseAugenuntersuchungListe, DiagnoseAugenuntersuchung> tmpDatenbehaelter = new DatenbehaelterXml<DiagnoseAugenuntersuchungListe, DiagnoseAugenuntersuchung>
			{
				xmlDatei = tmpXmlDatei,
				predictorElement = x => x.speicherWert == wertSpeicherung
			};

			var tmpAuswahlOption = tmpDatenbehaelter.ladeDatensatz();
			return tmpAuswahlOption;
		} // holeOption end 

		public static DiagnoseAugenuntersuchung holeOptionNichtDurchgefuehrt()
		{
			return holeOption(DiagnoseAugenuntersuchung.SPEICHERWERTNICHTDURCHGEFUEHRT);
		} // holeOptionNichtDurchgefuehrt end 

		/// <summary>
		/// Copies the typed list into a base-class AuswahlListe, so callers get the general list
		/// type rather than DiagnoseAugenuntersuchungListe.
		/// </summary>
		public static AuswahlListe LadeListeFreiWaehlbar()
		{
			AuswahlListe tmpListe = new AuswahlListe();
			tmpListe.AddRange(ladeListe());
			return tmpListe;
		} // LadeListeFreiWaehlbar end 

		/// <summary>
		/// Any stored value other than "0" counts as filled, including "11".
		/// </summary>
		public static bool istWertBefuellt(DiagnoseAugenuntersuchung tmpWert)
		{
			var tmpAuswahlSpeicherWert = AuswahlOption.holeAuswahlSpeicherWert(tmpWert);
			return !tmpAuswahlSpeicherWert.Equals(SPEICHERWERTNICHTDURCHGEFUEHRT);
		}

		public static bool istWertBlindheit(DiagnoseAugenuntersuchung tmpWert)
		{
			var tmpAuswahlSpeicherWert = AuswahlOption.holeAuswahlSpeicherWert(tmpWert);
			return tmpAuswahlSpeicherWert.Equals(SPEICHERWERTBLINDHEIT);
		}

		public static string holeAusgabeRechtsLinksKurz(string zeichenkette)
		{
			return AuswahlOption.holeAusgabeRechtsLinks(zeichenkette, holeBezeichnungKurz);
		}

		/// <summary>
		/// Passes holeOption as the resolver, so each label lookup gets the same normalisation and
		/// builds a new container.
		/// </summary>
		public static string holeBezeichnungKurz(string speicherWert)
		{

			return AuswahlOption.holeAuswahlOptionBezeichnungKurz(speicherWert, holeOption);
		} // holeBezeichnungKurz end 

		public static DiagnoseAugenuntersuchung setzeStandardwertNichtDurchgefuehrt(DiagnoseAugenuntersuchung eigenschaft)
		{
			if (eigenschaft == null)
			{
				eigenschaft = DiagnoseAugenuntersuchung.holeOptionNichtDurchgefuehrt();
			}
			return eigenschaft;
		} // setzeStandardwertNichtDurchgefuehrt end 
	} // DiagnoseAugenuntersuchung end 

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class DiagnoseAugenuntersuchungListe : List<DiagnoseAugenuntersuchung>
	{
	} // DiagnoseAugenuntersuchungListe
}
