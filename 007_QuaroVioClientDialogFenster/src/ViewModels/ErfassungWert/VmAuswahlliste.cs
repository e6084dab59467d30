using QuaroVio.Client.DialogFenster.BasisKlassen;
using System.Collections.Generic;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels.ErfassungWert
{
		/// <summary>
		/// ViewModel für die Erfassung eines Wertes mittels einer Auswahlliste (z.B. DataGrid, Combobox o.ä.)
		/// </summary>
	public class VmAuswahlliste<T, U> : VmErfassungWertBasis where U : List<T>
	{
#nullable enable
		/// <summary>
		/// Auswahlliste, aus welcher ein Element ausgewählt werden soll
		/// </summary>
		public U QuelleAuswahlliste
		{
			get { return _quelleAuswahlliste; }
			set
			{
				_quelleAuswahlliste = value;
				HinweisEigenschaftGeaendert(nameof(QuelleAuswahlliste));
			}
		}
		/// <summary>
		/// Element, welches aus der Auswahlliste ausgewählt und zurückgeliefert wird
		/// </summary>
		public T? AusgewaehltesElement
		{
			get { return _ausgewaehltesElement; }
			set
			{
				_ausgewaehltesElement = value;
				HinweisEigenschaftGeaendert(nameof(AusgewaehltesElement));
			}
		}
		/// <summary>
		/// Zu bearbeitender Eingabewert, welcher je nach Einstellung über _zeigeWertAn angezeigt wird
		/// </summary>
		public string AnzeigeWert
		{
			get { return _anzeigeWert; }
			set
			{
				_anzeigeWert = value;
				HinweisEigenschaftGeaendert(nameof(AnzeigeWert));
			}
		}

		/// <summary>
		/// Anzeige der zu bearbeitenden Eingabe des Feldes _anzeigeWert
		/// 
		/// --> wird _zeigeWertAn auf false gesetzt, so ist nur Auswahl über Auswahlliste möglich
		/// --> wird _zeigeWertAn auf true gesetzt, so ist sowohl die Auswahl über Auswahlliste als auch die Eingabe in Feld _anzeigeWert möglich
		/// </summary>
		public bool AnzeigeAlsDropdownListe
		{
			get { return _anzeigeAlsDropdownListe; }
			private set
			{
				_anzeigeAlsDropdownListe = value;
				HinweisEigenschaftGeaendert(nameof(AnzeigeAlsDropdownListe));
			}
		}

		/// <summary>
		/// Anzeige der zu bearbeitenden Eingabe des Feldes _anzeigeWert
		/// 
		/// --> wird _zeigeWertAn auf false gesetzt, so ist nur Auswahl über Auswahlliste möglich
		/// --> wird _zeigeWertAn auf true gesetzt, so ist sowohl die Auswahl über Auswahlliste als auch die Eingabe in Feld _anzeigeWert möglich
		/// </summary>
		public bool AnzeigeEingabefeldWert
		{
			get { return _anzeigeEingabefeldWert; }
			private set
			{
				_anzeigeEingabefeldWert = value;
				HinweisEigenschaftGeaendert(nameof(AnzeigeEingabefeldWert));
			}
		}

		/// <summary>
		/// Setzen der maximalen Anzahl an Zeichen im Eingabefeld
		/// </summary>
		public int MaximaleLaengeEingabe
		{
			get { return _maximaleLaengeEingabe; }
			private set
			{
				_maximaleLaengeEingabe = value;
				HinweisEigenschaftGeaendert(nameof(MaximaleLaengeEingabe));
			}
		}


		private U _quelleAuswahlliste;
		private T _ausgewaehltesElement;
		private string _anzeigeWert;
		private bool _anzeigeAlsDropdownListe;
		private bool _anzeigeEingabefeldWert;
		private int _maximaleLaengeEingabe;
#nullable restore
		/// <summary>
		/// konkreter Konstuktor der Viemmodel-Klasse
		/// </summary>
		/// <param name="fensterBeschriftung">Beschriftung des Fensters</param>
		/// <param name="listeQuelle">Quelleliste, die in der Auswahlliste visualisiert werden soll</param>
		/// <param name="ausgewaehltesElement">default-Wert, das in der Auswahlliste vorbelegt werden soll</param>
		/// <param name="anzeigeEingabefeldWert">
		/// Anzeige des default-Wertes, der in der Oberfläche eingegeben oder geändert werden kann
		/// Wenn dieser Parameter weggelassen wird, oder false gesetzt wird, so ist die Rücklieferung des ursprünglichen Wertes 
		/// anstatt des gewählten Elements NICHT möglich!
		/// </param>
		public VmAuswahlliste(string fensterBeschriftung, U listeQuelle, T ausgewaehltesElement, string anzeigeWert, bool anzeigeAlsDropdownListe, bool anzeigeEingabefeldWert = false, int maximaleLaengeEingabe = 0) : base(fensterBeschriftung)
		{
			// Properties with private setters are set only here. The dropdown and free-text
			// display are therefore fixed for the whole lifetime of the dialog.
			QuelleAuswahlliste = listeQuelle;
			AusgewaehltesElement = ausgewaehltesElement;
			AnzeigeWert = anzeigeWert;
			AnzeigeAlsDropdownListe = anzeigeAlsDropdownListe;
			AnzeigeEingabefeldWert = anzeigeEingabefeldWert;
			// Passed through unchanged; 0 is the default when no length is given.
			MaximaleLaengeEingabe = maximaleLaengeEingabe;
		}	

		protected override bool kannAusgewaehltWerden()
		{
			// Only a list selection enables confirmation; text typed in AnzeigeWert alone does
			// not.
			return AusgewaehltesElement != null;
		}

	}

}
