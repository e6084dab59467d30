using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;

namespace QuaroVio.Client.DialogFenster.ViewModels.Kontextmenue
{
	/// <summary>
	/// Viewmodel für Fenster kontextbezogene Suche XML-Daten
	/// </summary>
	public class VmKontextmenueInformationen : VmDialogFensterBasis
	{
		#region Felder und Properties

		#region private Felder
		/// <summary>
		/// Datenherkunft des komtext-sensitiven Fensters X-Y
		/// </summary>
		private string _bezeichnungFeld = null;
		private string _bezeichnungTabelle = null;
		private string _beschreibung = null;
		private string _anmerkung = null;
		#endregion //Felder

		#region Properties

		/// <summary>
		/// Textinhalt von Feld X
		/// </summary>
		public string bezeichnungFeld
		{
			get { return _bezeichnungFeld; }
			set
			{
				_bezeichnungFeld = value;
				HinweisEigenschaftGeaendert(nameof(bezeichnungFeld));
			}
		}

		/// <summary>
		/// Textinhalt von Feld Y
		/// </summary>
		public string bezeichnungTabelle
		{
			get { return _bezeichnungTabelle; }
			set
			{
				_bezeichnungTabelle = value;
				HinweisEigenschaftGeaendert(nameof(bezeichnungTabelle));
			}
		}
		/// <summary>
		/// Beschreibung des Parameters
		/// </summary>
		public string beschreibung
		{
			get { return _beschreibung; }
			set
			{
				_beschreibung = value;
				// Empty or null descriptions are replaced by a localized placeholder text, so the
				// property is never empty after being set.
				if (string.IsNullOrEmpty(value))
				{
					_beschreibung = SprachDateien.ladeZeichenKetten("wbBeschreibungVerfuegbarKeine");
				}				
				HinweisEigenschaftGeaendert(nameof(beschreibung));
			}
		}
		/// <summary>
		/// Anmerkung zum Parameter
		/// </summary>
		public string anmerkung
		{
			get { return _anmerkung; }
			set
			{
				_anmerkung = value;
				HinweisEigenschaftGeaendert(nameof(anmerkung));
			}
		}

		#endregion

		#endregion

		#region Konstruktoren
		/// <summary>
		/// Konstruktor für Fenster kontextbezogene Suche XML-Daten
		/// </summary>
		public VmKontextmenueInformationen(string feld, string tabelle, string beschreib, string anmerk)
		{
			// Each value goes through its setter, so beschreibung receives the placeholder
			// handling.
			bezeichnungFeld = feld;
			bezeichnungTabelle = tabelle;
			beschreibung = beschreib;
			anmerkung = anmerk;
		}
		#endregion

	}
}
