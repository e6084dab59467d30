/*
 * Represents a diabetes type option from the XML data source "Stamm.DiabTypen". The loaders filter
 * records by visibility, can add the currently stored type when it was filtered out, and relabel
 * entries when the application is flagged as a SWEET centre. On a SWEET centre, bezeichnungLang is
 * replaced with the dictionary string named by WoerterbuchBezeichnungLangSWEET. The Ist* helpers
 * classify a type by comparing its stored selection value with the fixed codes below, and none of
 * them needs the list to be loaded.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
[DataContract(Name = "optionDiabtyp", Namespace = "")]
public class DiabTyp : AuswahlOptionAnzeige
{
	public const string ZIFFERARABISCHTYP0 = "0";

	/// <summary>
	/// These are the stored codes that the classification helpers compare against. Type 1 has three
	/// codes: "I1" and "I2" are its early stages, and plain "I" is stage 3.
	/// </summary>
	private const string SPEICHERWERTTYP0 = "0";

	private const string SPEICHERWERTTYP1STADIUM1 = "I1";

	private const string SPEICHERWERTTYP1STADIUM2 = "I2";

	private const string SPEICHERWERTTYP1 = "I";

	private const string SPEICHERWERTTYP2 = "II";

	private const string SPEICHERWERTTYP3 = "III";

	private string _zifferArabisch;

	private string _icd;

	private string _woerterbuchDatumLang;

	private string _woerterbuchDatumKurz;

	private string _woerterbuchBezeichnungLangSWEET;

	private string _bezeichnungDiabetesDatumLang;

	private string _bezeichnungDiabetesDatumKurz;

	[DataMember(Name = "arab", Order = 1)]
	public string zifferArabisch
	{
		get
		{
			return _zifferArabisch;
		}
		set
		{
			_zifferArabisch = value;
		}
	}

	[DataMember(Name = "icd", Order = 2)]
	public string icd
	{
		get
		{
			return _icd;
		}
		set
		{
			_icd = value;
		}
	}

	[DataMember(Name = "woerterbuchDatumLang", Order = 3)]
	[IstWoerterbucheintrag("BezeichnungDiabetesDatumLang", 3)]
	public string WoerterbuchDatum
	{
		get
		{
			return _woerterbuchDatumLang;
		}
		set
		{
			_woerterbuchDatumLang = value;
		}
	}

	[DataMember(Name = "woerterbuchDatumKurz", Order = 4)]
	[IstWoerterbucheintrag("BezeichnungDiabetesDatumKurz", 4)]
	public string WoerterbuchDatumKurz
	{
		get
		{
			return _woerterbuchDatumKurz;
		}
		set
		{
			_woerterbuchDatumKurz = value;
		}
	}

	[DataMember(Name = "woerterbuchBezeichnungSWEET", Order = 5)]
	public string WoerterbuchBezeichnungLangSWEET
	{
		get
		{
			return _woerterbuchBezeichnungLangSWEET;
		}
		set
		{
			_woerterbuchBezeichnungLangSWEET = value;
		}
	}

	public string BezeichnungDiabetesDatumLang
	{
		get
		{
			return _bezeichnungDiabetesDatumLang;
		}
		set
		{
			_bezeichnungDiabetesDatumLang = value;
			HinweisEigenschaftGeaendert("BezeichnungDiabetesDatumLang");
		}
	}

	public string BezeichnungDiabetesDatumKurz
	{
		get
		{
			return _bezeichnungDiabetesDatumKurz;
		}
		set
		{
			_bezeichnungDiabetesDatumKurz = value;
			HinweisEigenschaftGeaendert("BezeichnungDiabetesDatumKurz");
		}
	}

	/// <summary>
	/// Keeps every record not flagged as hidden, whether or not it is marked for display.
	/// </summary>
	public static DiabTypListe LadeAlleDiabetestypen()
	{
		return LadeListeDiabetestypen(new DatenbehaelterXml<DiabTypListe, DiabTyp>
		{
			xmlDatei = "Stamm.DiabTypen",
			predictorElement = (DiabTyp x) => !x.istOptionVersteckt
		});
	}

	/// <summary>
	/// Starts from the displayed types plus the stored type, then drops hidden ones. A stored type
	/// that is hidden is therefore removed again, even when FuegeFehlendesElementHinzu just added
	/// it.
	/// </summary>
	public static DiabTypListe LadeDiabetestypenDateneingabe(string speicherwertDiabTyp)
	{
		DiabTypListe diabTypListe = ladeDarzustellendeDiabetestypen(speicherwertDiabTyp);
		diabTypListe?.RemoveAll((DiabTyp x) => x.istOptionVersteckt);
		return diabTypListe;
	}

	/// <summary>
	/// Unlike the data-entry variant, this keeps a hidden stored type, so a record that already
	/// refers to it can still show it.
	/// </summary>
	public static DiabTypListe LadeDiabetestypenVerwandte(string speicherwertDiabTyp)
	{
		return ladeDarzustellendeDiabetestypen(speicherwertDiabTyp);
	}

	private static DiabTypListe ladeDarzustellendeDiabetestypen(string speicherwertDiabTyp)
	{
		DiabTypListe diabTypListe = LadeListeDiabetestypen(new DatenbehaelterXml<DiabTypListe, DiabTyp>
		{
			xmlDatei = "Stamm.DiabTypen",
			predictorElement = (DiabTyp x) => x.WirdAngezeigt
		});
		// The stored value is appended only when the display filter left it out. The
		// null-conditional skips this step when loading returned no list.
		diabTypListe?.FuegeFehlendesElementHinzu(speicherwertDiabTyp);
		return diabTypListe;
	}

	/// <summary>
	/// Shared by all list loaders, so the SWEET relabelling is applied the same way whatever filter
	/// the container carries.
	/// </summary>
	private static DiabTypListe LadeListeDiabetestypen(DatenbehaelterXml<DiabTypListe, DiabTyp> behaelter)
	{
		DiabTypListe diabTypListe = behaelter.ladeDatensaetze();
		if (IstSWEETZentrum())
		{
			foreach (DiabTyp item in diabTypListe)
			{
				// Entries without a SWEET dictionary key keep the label they were loaded with.
				if (!string.IsNullOrEmpty(item.WoerterbuchBezeichnungLangSWEET))
				{
					item.bezeichnungLang = SprachDateien.ladeZeichenKetten(item.WoerterbuchBezeichnungLangSWEET);
				}
			}
		}
		return diabTypListe;
	}

	public static DiabTyp holeOption(string speicherWert)
	{
		DiabTyp diabTyp = new DatenbehaelterXml<DiabTypListe, DiabTyp>
		{
			predictorElement = (DiabTyp x) => x.speicherWert == speicherWert,
			xmlDatei = "Stamm.DiabTypen"
		}.ladeDatensatz();
		// The null-conditional covers a stored value with no matching record. In that case null is
		// returned with no relabelling.
		if (IstSWEETZentrum() && !string.IsNullOrEmpty(diabTyp?.WoerterbuchBezeichnungLangSWEET))
		{
			diabTyp.bezeichnungLang = SprachDateien.ladeZeichenKetten(diabTyp.WoerterbuchBezeichnungLangSWEET);
		}
		return diabTyp;
	}

	/// <summary>
	/// The lookup runs synchronously before returning, and the result is wrapped in an already
	/// completed task.
	/// </summary>
	public static Task<DiabTyp> LadeDiabetesTyp(CancellationToken cancelToken, string wertSpeicherung)
	{
		DiabTyp result = holeOption(wertSpeicherung);
		return Task.FromResult(result);
	}

	/// <summary>
	/// Returns an empty string instead of null when no type is given.
	/// </summary>
	public static string holeZifferArabisch(DiabTyp diabTyp)
	{
		string result = "";
		if (diabTyp != null)
		{
			result = diabTyp.zifferArabisch;
		}
		return result;
	}

	public static bool IstTyp0(DiabTyp diabTyp)
	{
		return holeAuswahlSpeicherWert(diabTyp) == "0";
	}

	/// <summary>
	/// True for any of the three type 1 codes: "I1", "I2" or "I".
	/// </summary>
	public static bool IstTyp1(DiabTyp diabTyp)
	{
		if (!IstTyp1Stadium1(diabTyp) && !IstTyp1Stadium2(diabTyp))
		{
			return IstTyp1Stadium3(diabTyp);
		}
		return true;
	}

	public static bool IstTyp1Stadium1(DiabTyp diabTyp)
	{
		return holeAuswahlSpeicherWert(diabTyp) == "I1";
	}

	public static bool IstTyp1Stadium2(DiabTyp diabTyp)
	{
		return holeAuswahlSpeicherWert(diabTyp) == "I2";
	}

	public static bool IstTyp1Stadium3(DiabTyp diabTyp)
	{
		return holeAuswahlSpeicherWert(diabTyp) == "I";
	}

	public static bool IstTyp2(DiabTyp diabTyp)
	{
		return holeAuswahlSpeicherWert(diabTyp) == "II";
	}

	public static bool IstTyp3(DiabTyp diabTyp)
	{
		return holeAuswahlSpeicherWert(diabTyp) == "III";
	}

	/// <summary>
	/// True only for stages 1 and 2 ("I1", "I2"), not for plain type 1 ("I").
	/// </summary>
	public static bool IstVorstufeTyp1(DiabTyp diabTyp)
	{
		if (!IstTyp1Stadium1(diabTyp))
		{
			return IstTyp1Stadium2(diabTyp);
		}
		return true;
	}

	/// <summary>
	/// A missing type counts as empty. Otherwise the type is empty when its stored selection value
	/// is string.Empty.
	/// </summary>
	public static bool IstLeer(DiabTyp diabTyp)
	{
		if (diabTyp != null)
		{
			return holeAuswahlSpeicherWert(diabTyp) == string.Empty;
		}
		return true;
	}

	/// <summary>
	/// Reads the flag from the WPF application property bag. A missing key yields null, and
	/// unboxing null to bool throws, as does the lack of a current Application. Any exception is
	/// passed to Fehlermeldungen.meldungNormal, and false is returned.
	/// </summary>
	private static bool IstSWEETZentrum()
	{
		bool result = false;
		try
		{
			result = (bool)Application.Current.Properties[(object)AuflistungenAllgemein.eigenschaftenApplication.istSWEETZentrum];
			return result;
		}
		catch (Exception e)
		{
			Fehlermeldungen.meldungNormal(e);
			return result;
		}
	}
}
