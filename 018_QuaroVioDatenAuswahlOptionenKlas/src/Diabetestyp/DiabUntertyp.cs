/*
 * Represents a diabetes subtype record from "Stamm.DiabetesUntertypen", linked to its category by
 * number. Its category name is set by the loader rather than read from the data.
 */
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
[DataContract(Name = "optionDiabetesUntertyp", Namespace = "")]
public class DiabUntertyp : BasisKlassen.AuswahlOption
{
	private int _kategorieNummer;

	private string _kategorie;

	[DataMember(Name = "kategorie", Order = 1)]
	public int kategorieNummer
	{
		get
		{
			return _kategorieNummer;
		}
		set
		{
			_kategorieNummer = value;
		}
	}

	public string kategorie
	{
		get
		{
			return _kategorie;
		}
		set
		{
			_kategorie = value;
		}
	}

	/// <summary>
	/// Builds a display text from the category and the short label, falling back to the long label.
	/// For example, category "Monogen" with an empty short label and long label "MODY" gives
	/// "Monogen: MODY". With no category, the result is just the label.
	/// </summary>
	public string komplett
	{
		get
		{
			string result = kategorie;
			string arg = (!string.IsNullOrEmpty(bezeichnungKurz) ? bezeichnungKurz : bezeichnungLang);
			if (!string.IsNullOrEmpty(arg))
			{
				if (!string.IsNullOrEmpty(result))
				{
					result += ": ";
				}
				result += arg;
			}
			return result;
		}
	}

	public static DiabUntertypListe ladeListe(int kategorieSchluessel, string kategorieName)
	{
		DiabUntertypListe diabUntertypListe = new DatenbehaelterXml<DiabUntertypListe, DiabUntertyp>
		{
			xmlDatei = "Stamm.DiabetesUntertypen",
			predictorElement = (DiabUntertyp x) => x.kategorieNummer == kategorieSchluessel
		}.ladeDatensaetze();
		foreach (DiabUntertyp item in diabUntertypListe)
		{
			// The data carries only the category number, so the caller's name is copied into each
			// loaded subtype.
			item.kategorie = kategorieName;
		}
		return diabUntertypListe;
	}
}
