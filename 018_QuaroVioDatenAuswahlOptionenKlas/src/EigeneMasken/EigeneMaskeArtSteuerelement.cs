/*
 * Describes a kind of control for user-defined forms, loaded from
 * "EigeneMasken.ArtSteuerelementEigeneMaske". It holds the control kind, C# and PostgreSQL data
 * type names, a FoxPro data type and an option kind. Most setters raise change notifications for
 * data binding. The FoxPro type and the option kind are serialized as a stored value and a key,
 * and resolved back to option objects through their own lookups when deserialized. The two
 * visibility properties show the input fields for digit counts only when the field size can be
 * changed and the FoxPro type allows a positive maximum.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System;
using System.Runtime.Serialization;
using artSteuerelementEigeneMaske = QuaroVio.Allgemein.Auflistungen.AuflistungenEigeneMasken.artSteuerelementEigeneMaske;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.EigeneMasken;
[DataContract(Name = "optionArtSteuerelement", Namespace = "")]
public class EigeneMaskeArtSteuerelement : AuswahlOption
{
	private artSteuerelementEigeneMaske _artSteuerelement;
	private string _datentypCSharp;
	private string _datentypPostgreSQL;
	private string _woerterbuchHinweis;
	private bool _istHinweisWichtig;
	private DatentypFoxpro _foxproDatentyp;
	private bool _istFeldgroesseAenderbar;
	private EigeneMaskeArtOption _artOption;
	private int _breiteSpalteOption;
	private string _hinweis;
	[DataMember(Name = "artfeld", Order = 7)]
	public artSteuerelementEigeneMaske artSteuerelement
	{
		get
		{
			return _artSteuerelement;
		}
		set
		{
			_artSteuerelement = value;
			HinweisEigenschaftGeaendert("artSteuerelement");
		}
	}

	[DataMember(Name = "artdatentypcsharp", Order = 8)]
	public string datentypCsharp
	{
		get
		{
			return _datentypCSharp;
		}
		set
		{
			_datentypCSharp = value;
		}
	}

	[DataMember(Name = "artdatentyppsql", Order = 9)]
	public string datentypPostgreSQL
	{
		get
		{
			return _datentypPostgreSQL;
		}
		set
		{
			_datentypPostgreSQL = value;
		}
	}

	[DataMember(Name = "woerterbuchhinweis", Order = 10)]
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

	[DataMember(Name = "hinweiswichtig", Order = 11)]
	public bool istHinweisWichtig
	{
		get
		{
			return _istHinweisWichtig;
		}
		set
		{
			_istHinweisWichtig = value;
			HinweisEigenschaftGeaendert("istHinweisWichtig");
		}
	}

	/// <summary>
	/// Writes the FoxPro type's stored value through holeAuswahlSpeicherWert. On read, it resolves
	/// that value with DatentypFoxpro.holeOptionSpeicherwert and assigns the result through the
	/// notifying property.
	/// </summary>
	[DataMember(Name = "artdatentyp", Order = 12)]
	public string foxproDatentypSrl
	{
		get
		{
			return holeAuswahlSpeicherWert(foxproDatentyp);
		}
		set
		{
			foxproDatentyp = DatentypFoxpro.holeOptionSpeicherwert(value);
		}
	}

	public DatentypFoxpro foxproDatentyp
	{
		get
		{
			return _foxproDatentyp;
		}
		set
		{
			_foxproDatentyp = value;
			HinweisEigenschaftGeaendert("foxproDatentyp");
		}
	}

	[DataMember(Name = "feldgroesseaenderbar", Order = 13)]
	public bool istFeldgroesseAenderbar
	{
		get
		{
			return _istFeldgroesseAenderbar;
		}
		set
		{
			_istFeldgroesseAenderbar = value;
			HinweisEigenschaftGeaendert("istFeldgroesseAenderbar");
		}
	}

	/// <summary>
	/// Serialized as the option's key. On read, the key is resolved with
	/// EigeneMaskeArtOption.holeOptionSchluessel.
	/// </summary>
	[DataMember(Name = "eigenschaftoption", Order = 14)]
	public int artOptionSrl
	{
		get
		{
			return holeAuswahlOptionSchluessel(artOption);
		}
		set
		{
			artOption = EigeneMaskeArtOption.holeOptionSchluessel(value);
		}
	}

	public EigeneMaskeArtOption artOption
	{
		get
		{
			return _artOption;
		}
		set
		{
			_artOption = value;
			HinweisEigenschaftGeaendert("artOption");
		}
	}

	[DataMember(Name = "breitespalteoption", Order = 15)]
	public int breiteSpalteOption
	{
		get
		{
			return _breiteSpalteOption;
		}
		set
		{
			_breiteSpalteOption = value;
			HinweisEigenschaftGeaendert("breiteSpalteOption");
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
			HinweisEigenschaftGeaendert("hinweis");
		}
	}

	/// <summary>
	/// These properties depend on foxproDatentyp and istFeldgroesseAenderbar. Their visibility is
	/// computed again on each read and is not cached.
	/// </summary>
	public System.Windows.Visibility sichtbarkeitAngabeStellen => pruefeAnzeigeStellen(foxproDatentyp.stellenMaximal);

	public System.Windows.Visibility sichtbarkeitAngabeStellenDezimal => pruefeAnzeigeStellen(foxproDatentyp.stellenDezimalMaximal);

	/// <summary>
	/// Returns Hidden rather than Collapsed, so the hidden input keeps its layout space. For
	/// example, a resizable field whose type has a decimal maximum of 0 hides the decimal input but
	/// can still show the length input.
	/// </summary>
	private System.Windows.Visibility pruefeAnzeigeStellen(int maximaleStellenDatentyp)
	{
		if (!istFeldgroesseAenderbar || maximaleStellenDatentyp <= 0)
		{
			return System.Windows.Visibility.Hidden;
		}
		return System.Windows.Visibility.Visible;
	}

	/// <summary>
	/// Loads every control kind from the data source, without a filter.
	/// </summary>
	public static EigeneMaskeArtSteuerelementListe ladeListe()
	{
		return new DatenbehaelterXml<EigeneMaskeArtSteuerelementListe, EigeneMaskeArtSteuerelement>
		{
			xmlDatei = "EigeneMasken.ArtSteuerelementEigeneMaske"
		}.ladeListe();
	}

	public static EigeneMaskeArtSteuerelement holeOptionSchluessel(int schluessel)
	{
		return holeOptionPraediktor((EigeneMaskeArtSteuerelement x) => x.schluessel == schluessel);
	}

	public static EigeneMaskeArtSteuerelement holeOptionSpeicherwert(string speicherwert)
	{
		return holeOptionPraediktor((EigeneMaskeArtSteuerelement x) => x.speicherWert == speicherwert);
	}

	/// <summary>
	/// Both single-record lookups share this helper and differ only in the predicate passed in,
	/// which matches either on key or on stored value.
	/// </summary>
	private static EigeneMaskeArtSteuerelement holeOptionPraediktor(Func<EigeneMaskeArtSteuerelement, bool> funktion)
	{
		return new DatenbehaelterXml<EigeneMaskeArtSteuerelementListe, EigeneMaskeArtSteuerelement>
		{
			xmlDatei = "EigeneMasken.ArtSteuerelementEigeneMaske",
			predictorElement = funktion
		}.ladeDatensatz();
	}
}
