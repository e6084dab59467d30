using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Datenstrukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.HilfsKlassenUndMethoden;
using QuaroVio.Allgemein.HilfsKlassenUndMethoden.ClientServerEreignisNachverfolgung;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.AuswahlOptionen.Statisch;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;


namespace QuaroVio.Client.DialogFenster.ViewModels.Kontextmenue
{
	/// <summary>
	/// Viewmodel für Fenster Änderungsverlauf MemoFelderwerte
	/// </summary>
	public class VmKontextMenueMemoWerte : VmKontextmenueTabellarischBasis
	{
		#region Felder und Properties
		#region privat Felder
		/// <summary>
		/// Beschriftung der Aufstellung des Auswahlverlaufs
		/// </summary>
		private string _beschriftung;
		/// <summary>
		/// enthälter wert, welcher uebernommen wurde
		/// </summary>
		private string _textFuerUebernahme = null;

		/// <summary>
		/// programmseitige Methode zur Übernahme eines Wertes aus der Änderungshistorie 
		/// </summary>
		private RelayCommand _wertUebernehmenKommando = null;
		#endregion //Felder

		#region Properties
		/// <summary>
		/// Beschriftung der Aufstellung des Auswahlverlaufs
		/// </summary>
		public string beschriftung
		{
			get { return _beschriftung; }
			set
			{
				_beschriftung = value;
				HinweisEigenschaftGeaendert(nameof(beschriftung));
			}
		}

		/// <summary>
		/// Wert, welcher aus der Änderungshistorie übernommen wurde
		/// </summary>
		public string textFuerUebernahme
		{
			get { return _textFuerUebernahme; }
			private set 
			{ 
				_textFuerUebernahme = value; 
			}
		}

		/// <summary>
		/// programmseitige Methode zur Übernahme eines Wertes aus der Änderungshistorie 
		/// </summary>
		public RelayCommand wertUebernehmenKommando
		{
			get
			{
				if (_wertUebernehmenKommando == null)
				{
					_wertUebernehmenKommando = new RelayCommand(wertUebernehmen);
				}
				return _wertUebernehmenKommando;
			}
		}

		#endregion

		#endregion

		#region Konstruktoren
		/// <summary>
		/// Konstruktor für Fenster Verlauf Texwerte
		/// </summary>
		public VmKontextMenueMemoWerte(Stamm stamm, VerlaufTabelleListe lstVerlauf) : base(stamm, lstVerlauf)
		{
			//nur Einträge mit Wert
			var lstLaborweteHeute = new VerlaufTabelleListe();
			// Entries with an empty or null value are dropped, so only real text is offered for
			// copying.
			lstLaborweteHeute.AddRange(lstVerlauf
					.Where(x => !string.IsNullOrEmpty(x.wert)).ToList());

			listeVerlauf = lstLaborweteHeute;

			// beschriftungMerkmal comes from the base class and must already be set when this line
			// runs.
			beschriftung = SprachDateien.ladeZeichenKetten("wbFruehereEintragungen") + ": " + beschriftungMerkmal;
		}
		#endregion // Konstruktoren

		#region Methoden

		/// <summary>
		/// Routine Kopieren programmseitig gewählten Wertes aus Verlauf-Anzeige
		/// </summary>
		private void wertUebernehmen()
		{
			// The command parameter must be a DateTime, otherwise the cast throws.
			DateTime datumGeklickt = (DateTime)(wertUebernehmenKommando.uebergabeParameter);

			//ausgewählten Wert auf direktem Wege holen
			textFuerUebernahme = listeVerlauf.Where(x => x.datum == datumGeklickt).First().wert;
			
			// Closes the dialog as confirmed after the text has been copied.
			dialogErgebnis = true;
		}

		#endregion
	}

}
