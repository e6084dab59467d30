using System;
using Threading = System.Threading;
using Tasks = System.Threading.Tasks;

using QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;

using Aw = QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten
{
	/// <summary>
	/// Klasse für träge Diabetestyp-Enum 
	/// </summary>
	public class DiabetesTypFaul : FauleAuswahlOption<DiabTyp>
	{
		/// <summary>
		/// These stored codes are compared exactly and case-sensitively; "I" alone counts as type 1
		/// stage 3, not as a prefix of the others.
		/// </summary>
		private const string SPEICHERWERTTYP1STADIUM1 = "I1";
		private const string SPEICHERWERTTYP1STADIUM2 = "I2";
		private const string SPEICHERWERTTYP1STADIUM3 = "I";
		private const string SPEICHERWERTTYP2 = "II";

		public bool IstDiabetesTyp1 => istTyp1();

		public bool IstVorstufeTyp1 => IstTyp1Vorstufe();

		protected override Func<Threading::CancellationToken, string, Tasks::Task<DiabTyp>> ladeFunktionAsynchron => DiabTyp.LadeDiabetesTyp;

		protected override Func<string, DiabTyp> ladeFunktion => DiabTyp.holeOption;

		protected override DiabTyp _standardWert => null;

		protected override string _woerterbucheintragStandard => "wbDiabetestypUnbekannt";

		public DiabetesTypFaul()
		{
		}

		public DiabetesTypFaul(string speicherwert)
		{
			this._speicherwert = speicherwert;
		}

		/// <summary>
		/// Diabetestyp mit Icd-Klammer, sofern vorhanden
		/// </summary>
		public string diabTypMitIcd()
		{
			// The value must be loaded before Wert is read; the ICD in brackets is appended only
			// when it is non-empty. A stored value that matches no option gives an empty text.
			setzeWert();
			if ( Wert == null )
				return string.Empty;
			return Wert.bezeichnungLang + ( !string.IsNullOrEmpty( Wert.icd ) ? " (" + Wert.icd + ")" : string.Empty );
		}

		public bool istTyp2()
		{
			return holeSpeicherwert() == SPEICHERWERTTYP2;
		}

		public bool istTyp1()
		{
			return IstTyp1Stadium1() || IstTyp1Stadium2() || IstTyp1Stadium3();
		}

		public bool IstTyp1Vorstufe()
		{
			return IstTyp1Stadium1() || IstTyp1Stadium2();
		}

		public bool IstTyp1Stadium1()
		{
			return holeSpeicherwert() == SPEICHERWERTTYP1STADIUM1;
		}

		public bool IstTyp1Stadium2()
		{
			return holeSpeicherwert() == SPEICHERWERTTYP1STADIUM2;
		}

		public bool IstTyp1Stadium3()
		{
			return holeSpeicherwert() == SPEICHERWERTTYP1STADIUM3;
		}

		/// <summary>
		/// Bezeichnung für Blutzuckermessung in Controls etc.
		/// </summary>
		public string erstelleBeschriftungBlutzuckerKeton()
		{
			// Type 1 patients get the ketone label, every other type, including an unknown one,
			// gets the urine sugar label.
			return istTyp1() ? Aw::SprachDateien.ladeZeichenKetten( "wbKeton" ) : Aw::SprachDateien.ladeZeichenKetten( "wbUrinzucker" );
		}

		/// <summary>
		/// Erstellt den Text für den Word-Arzbtrief
		/// </summary>
		public override string erstelleTextWordArztbrief()
		{
			return diabTypMitIcd();
		}

		protected override void HinweisEigenschaftGeandertAbhaengigeWerte()
		{
			// The precursor flag and the type 1 flag are raised here, so bindings to both are
			// notified through this method.
			HinweisEigenschaftGeaendert( nameof( IstVorstufeTyp1 ) );
			HinweisEigenschaftGeaendert( nameof( IstDiabetesTyp1 ) );
		}
	}
}
