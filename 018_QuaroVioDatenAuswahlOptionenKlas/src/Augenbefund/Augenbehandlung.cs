/*
 * Looks up selection options in the XML source keyed "Augenbefund.Augenbehandlung". The
 * data-contract attributes map each option to an element named option inside optionen, with no
 * namespace. Each method builds its own DatenbehaelterXml: ladeListe returns all entries,
 * holeOption filters by speicherWert, and the two default helpers resolve the entry stored as "0".
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Konstanten;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;


namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Augenbefund
{
    [DataContract(Name = "option", Namespace = "")]
    public class Augenbehandlung : AuswahlOption
    {
		public const string SPEICHERWERTNICHTEINGETRAGEN = "0";

		public static AugenbehandlungListe ladeListe()
		{
			string tmpXmlDatei = "Augenbefund.Augenbehandlung";
			DatenbehaelterXml<AugenbehandlungListe, Augenbehandlung> tmpDatenbehaelter = new DatenbehaelterXml<AugenbehandlungListe, Augenbehandlung>
			{
				xmlDatei = tmpXmlDatei
			};

			var tmpListe = tmpDatenbehaelter.ladeListe();
			return tmpListe;
		} // ladeListe end 

		/// <summary>
		/// Compares speicherWert by plain string equality and does not normalise the argument, so
		/// "00" does not find the entry stored as "0".
		/// </summary>
		public static Augenbehandlung holeOption(string speicherwert)
		{
			string tmpXmlDatei = "Augenbefund.Augenbehandlung";
			DatenbehaelterXml<AugenbehandlungListe, Augenbehandlung> tmpDatenbehaelter = new DatenbehaelterXml<AugenbehandlungListe, Augenbehandlung>
			{
				xmlDatei = tmpXmlDatei,
				predictorElement = x => x.speicherWert == speicherwert
			};

			var tmpAuswahlOption = tmpDatenbehaelter.ladeDatensatz();
			return tmpAuswahlOption;
		} // holeOption end 

		public static Augenbehandlung holeOptionNichtEingetragen()
		{
			return holeOption(Augenbehandlung.SPEICHERWERTNICHTEINGETRAGEN);
		} // holeOptionNichtEingetragen end 

		/// <summary>
		/// Only a null argument triggers the lookup; an option that is already set comes back
		/// unchanged.
		/// </summary>
		public static Augenbehandlung setzeStandardwertNichtEingetragen(Augenbehandlung eigenschaft)
		{
			if (eigenschaft == null)
			{
				eigenschaft = Augenbehandlung.holeOptionNichtEingetragen();
			}
			return eigenschaft;
		} // setzeStandardwertNichtEingetragen end 

	} // Augenbehandlung end 

	[CollectionDataContract(Name = "optionen", Namespace = "")]
	public class AugenbehandlungListe : List<Augenbehandlung>
	{
	} // AugenbehandlungListe end
}
