/*
 * Represents a subtype category for one diabetes type, loaded from
 * "Stamm.DiabetesUntertypKategorien" and filtered by type and monogenic flag. For each category,
 * the loader fetches the subtypes matching its key and stamps them with its long label. A category
 * without subtypes gets a single placeholder subtype, so every category has at least one entry to
 * choose from.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
[DataContract(Name = "optionDiabetesUntertypKategorien", Namespace = "")]
public class DiabUntertypKategorie : AuswahlOption
{
	private string _diabetesTyp;

	private bool _kategorieMonogen;

	private string _woerterbuchHinweis;

	private DiabUntertypListe _untertypen;

	/// <summary>
	/// Starts as an empty string, so bezeichnungMitHinweis never holds the text "null". With no
	/// hint, the label ends in a trailing space.
	/// </summary>
	private string _hinweis = string.Empty;

	[DataMember(Name = "diabtyp", Order = 1)]
	public string diabetesTyp
	{
		get
		{
			return _diabetesTyp;
		}
		set
		{
			_diabetesTyp = value;
		}
	}

	[DataMember(Name = "monogen", Order = 2)]
	public bool kategorieMonogen
	{
		get
		{
			return _kategorieMonogen;
		}
		set
		{
			_kategorieMonogen = value;
		}
	}

	[DataMember(Name = "woerterbuchhinweis", Order = 3)]
	[IstWoerterbucheintrag("hinweis", 3)]
	public string woerterbuchHinweis
	{
		get
		{
			return _woerterbuchHinweis;
		}
		set
		{
			_woerterbuchHinweis = value;
		}
	}

	public string hinweis
	{
		get
		{
			return _hinweis;
		}
		set
		{
			_hinweis = value;
		}
	}

	public string bezeichnungMitHinweis => bezeichnungLang + " " + hinweis;

	public DiabUntertypListe untertypen
	{
		get
		{
			return _untertypen;
		}
		set
		{
			_untertypen = value;
		}
	}

	public static DiabUntertypKategorieListe ladeListe(string diabtyp, bool monogen)
	{
		DiabUntertypKategorieListe diabUntertypKategorieListe = new DatenbehaelterXml<DiabUntertypKategorieListe, DiabUntertypKategorie>
		{
			xmlDatei = "Stamm.DiabetesUntertypKategorien",
			predictorElement = (DiabUntertypKategorie x) => x.diabetesTyp == diabtyp && x.kategorieMonogen == monogen
		}.ladeDatensaetze();
		foreach (DiabUntertypKategorie item in diabUntertypKategorieListe)
		{
			item.untertypen = DiabUntertyp.ladeListe(item.schluessel, item.bezeichnungLang);
			// The placeholder key is derived from the category key, for example category 7 gives
			// subtype key 7000. This keeps it apart from keys defined in the subtype data.
			if (item.untertypen.Count == 0)
			{
				DiabUntertyp diabUntertyp = new DiabUntertyp
				{
					bezeichnungLang = item.bezeichnungLang,
					kategorie = item.bezeichnungLang,
					schluessel = item.schluessel * 1000
				};
				item.untertypen.Add(diabUntertyp);
			}
		}
		return diabUntertypKategorieListe;
	}

	/// <summary>
	/// Convenience overload that loads only the non-monogenic categories.
	/// </summary>
	public static DiabUntertypKategorieListe ladeListe(string diabtyp)
	{
		return ladeListe(diabtyp, monogen: false);
	}
}
