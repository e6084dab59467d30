/*
 * Describes one selectable pass type, read from the XML data source "DiabetesPass.ArtPass", with
 * layout sizes, a publication year and a patient age group. Each serialized property suffixed Srl
 * is a string view of a typed property: sizes are turned into AngabeGroesse objects and back with
 * holeGroesse, and the age group goes through the SprachDateien enum-member lookups. The static
 * loaders build a DatenbehaelterXml over that data source, either for the whole list or for one
 * record selected by key.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Runtime.Serialization;
using AltersgruppePatient = QuaroVio.Allgemein.Auflistungen.AuflistungenDiabetespass.AltersgruppePatient;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.DiabetesPass;
[DataContract(Name = "optionArtPass", Namespace = "")]
public class ArtPass : AuswahlOption
{
	/// <summary>
	/// Top spacing is kept and serialized as the raw string, with no conversion to AngabeGroesse.
	/// </summary>
	private string _abstandOben;

	private AngabeGroesse _breitePass;

	private AngabeGroesse _hoehePass;

	private AngabeGroesse _hoeheKasten;

	private int _erscheinungsjahr;

	private AltersgruppePatient _altersgruppePatient;

	[DataMember(Name = "abstandoben", Order = 1)]
	public string abstandOben
	{
		get
		{
			return _abstandOben;
		}
		set
		{
			_abstandOben = value;
		}
	}

	/// <summary>
	/// On read, the serializer feeds the string to the setter, which builds a new AngabeGroesse.
	/// The typed breitePass property then holds the parsed value, and the getter turns it back into
	/// text for writing.
	/// </summary>
	[DataMember(Name = "breitepass", Order = 2)]
	public string breitePassSrl
	{
		get
		{
			return AngabeGroesse.holeGroesse(breitePass);
		}
		set
		{
			breitePass = new AngabeGroesse(value);
		}
	}

	public AngabeGroesse breitePass
	{
		get
		{
			return _breitePass;
		}
		set
		{
			_breitePass = value;
		}
	}

	[DataMember(Name = "hoehepass", Order = 2)]
	public string hoehePassSrl
	{
		get
		{
			return AngabeGroesse.holeGroesse(hoehePass);
		}
		set
		{
			hoehePass = new AngabeGroesse(value);
		}
	}

	public AngabeGroesse hoehePass
	{
		get
		{
			return _hoehePass;
		}
		set
		{
			_hoehePass = value;
		}
	}

	[DataMember(Name = "hoehekasten", Order = 3)]
	public string hoeheKastenSrl
	{
		get
		{
			return AngabeGroesse.holeGroesse(hoeheKasten);
		}
		set
		{
			hoeheKasten = new AngabeGroesse(value);
		}
	}

	public AngabeGroesse hoeheKasten
	{
		get
		{
			return _hoeheKasten;
		}
		set
		{
			_hoeheKasten = value;
		}
	}

	[DataMember(Name = "erscheinungsjahr", Order = 4)]
	public int Erscheinungsjahr
	{
		get
		{
			return _erscheinungsjahr;
		}
		set
		{
			_erscheinungsjahr = value;
			HinweisEigenschaftGeaendert("Erscheinungsjahr");
		}
	}

	/// <summary>
	/// Deserializing maps the stored enum-member text to an AltersgruppePatient value. The
	/// assignment goes through the typed property, so bound views are notified of the change.
	/// </summary>
	[DataMember(Name = "altergruppepatient", Order = 5)]
	public string AltersgruppePatientSrl
	{
		get
		{
			return SprachDateien.ladeEnumMemberWert(AltersgruppePatient);
		}
		set
		{
			AltersgruppePatient = SprachDateien.ladeEnumMemberFeld<AltersgruppePatient>(value);
			HinweisEigenschaftGeaendert("AltersgruppePatient");
		}
	}

	public AltersgruppePatient AltersgruppePatient
	{
		get
		{
			return _altersgruppePatient;
		}
		set
		{
			_altersgruppePatient = value;
			HinweisEigenschaftGeaendert("AltersgruppePatient");
		}
	}

	/// <summary>
	/// Ages up to and including 18.0 map to KinderJugendliche, so 18.5 gives Erwachsene. NaN also maps to
	/// KinderJugendliche, because the test is negated.
	/// </summary>
	public static AltersgruppePatient ErmittleAltersgruppe(double alterPatient)
	{
		if (!(alterPatient > 18.0))
		{
			return AltersgruppePatient.KinderJugendliche;
		}
		return AltersgruppePatient.Erwachsene;
	}

	/// <summary>
	/// Loads every record of the pass-type data source, without a filter.
	/// </summary>
	public static ArtPassListe ladeListe()
	{
		return new DatenbehaelterXml<ArtPassListe, ArtPass>
		{
			xmlDatei = "DiabetesPass.ArtPass"
		}.ladeListe();
	}

	/// <summary>
	/// The predicate matches on schluessel, so the record returned is the one whose key equals
	/// schluesselOption.
	/// </summary>
	public static ArtPass holeOption(int schluesselOption)
	{
		return new DatenbehaelterXml<ArtPassListe, ArtPass>
		{
			xmlDatei = "DiabetesPass.ArtPass",
			predictorElement = (ArtPass x) => x.schluessel == schluesselOption
		}.ladeDatensatz();
	}
}
