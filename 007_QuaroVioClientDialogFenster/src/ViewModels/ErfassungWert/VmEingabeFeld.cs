using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.NachfrageEinzelwertRadioGroup;

namespace QuaroVio.Client.DialogFenster.ViewModels.ErfassungWert
{
	/// <summary>
	/// ViewModel für Eingabfenster
	/// </summary>
	public class VmEingabeFeld : VmErfassungWertBasis
	{
		#region Eigenschaften
		#region private Felder

		/// <summary>
		/// Überschrift des Fensters
		/// </summary>
		private string _titelFenser;
		/// <summary>
		/// maximale Zeichen
		/// </summary>
		private int _maximaleLaengeEingabe;
		/// <summary>
		/// Eingabewert vom Typ string
		/// </summary>
		private string _wertEingabe;

		#endregion
		#region public

		/// <summary>
		/// Überschrift des Fensters
		/// </summary>
		public string titelFenster
		{
			get { return _titelFenser; }
			set
			{
				_titelFenser = value;
				HinweisEigenschaftGeaendert(nameof(titelFenster));
			}
		}

		/// <summary>
		/// maximale Zeichen
		/// </summary>
		public int maximaleLaengeEingabe
		{
			get { return _maximaleLaengeEingabe; }
			set
			{
				_maximaleLaengeEingabe = value;
				HinweisEigenschaftGeaendert(nameof(maximaleLaengeEingabe));
			}
		}

		/// <summary>
		/// Zu bearbeitender Eingabewert, welcher über das Textbox-Control angezeigt wird
		/// </summary>
		public string wertEingabe
		{
			get { return _wertEingabe; }
			set
			{
				_wertEingabe = value;
				HinweisEigenschaftGeaendert(nameof(wertEingabe));
			}
		}

		#endregion
		#endregion

		#region Konstruktoren

		/// <summary>
		/// konkreter Konstuktor der Viewmodel-Klasse
		/// </summary>
		/// <param name="fensterTitel">Titel des Fensters</param>
		/// <param name="fensterBeschriftung">Beschriftung des Fensters</param>
		/// <param name="laengeMaximalEingabe">Anzahl max. Zeichen</param>
		/// <param name="bestehendeBeschriftung">Wert Eingabe</param>
		public VmEingabeFeld(string fensterTitel, string fensterBeschriftung, int laengeMaximalEingabe, string bestehendeBeschriftung) : base(fensterBeschriftung)
		{
			titelFenster = fensterTitel;
			maximaleLaengeEingabe = laengeMaximalEingabe;
			// The existing text is shown for editing.
			wertEingabe = bestehendeBeschriftung;
		}
		#endregion

		#region Methoden
		protected override bool kannAusgewaehltWerden()
		{
			// Whitespace alone does not count as input.
			return !string.IsNullOrWhiteSpace(wertEingabe);
		}
		#endregion
	}
}
