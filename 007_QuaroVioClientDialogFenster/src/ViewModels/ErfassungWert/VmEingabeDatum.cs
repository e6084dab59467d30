using QuaroVio.Client.DialogFenster.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.ViewModels.ErfassungWert
{
	/// <summary>
	/// ViewModel für Wert-Erfassung Datum
	/// </summary>
	public class VmEingabeDatum : VmErfassungWertBasis
	{
		#region private Felder

		private string _titelFenser;
		private DateTime? _datumEingabe;
		/// <summary>
		/// Without an explicit range, any date up to today is allowed, so future dates are
		/// rejected.
		/// </summary>
		private DateTime _datumStart = DateTime.MinValue;
		private DateTime _datumEnde = DateTime.Today;

		#endregion

		#region Eigenschaften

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
		/// Zu bearbeitender Eingabewert, welcher über das DatePicker-Control angezeigt wird
		/// </summary>
		public DateTime? DatumEingabe
		{
			get { return _datumEingabe; }
			set
			{
				_datumEingabe = value;
				HinweisEigenschaftGeaendert(nameof(DatumEingabe));
			}
		}

		/// <summary>
		/// zulässiger Start-Zeitpunkt der Datumsauswahl
		/// </summary>
		public DateTime DatumStart
		{
			get { return _datumStart; }
			set
			{
				_datumStart = value;
				HinweisEigenschaftGeaendert(nameof(DatumStart));
			}
		}

		/// <summary>
		/// zulässiger End-Zeitpunkt der Datumsauswahl
		/// </summary>
		public DateTime DatumEnde
		{
			get { return _datumEnde; }
			set
			{
				_datumEnde = value;
				HinweisEigenschaftGeaendert(nameof(DatumEnde));
			}
		}

		#endregion

		#region Konstruktoren

		/// <summary>
		/// konkreter Konstuktor der Viewmodel-Klasse
		/// </summary>
		/// <param name="fensterTitel">Titel des Fensters</param>
		/// <param name="fensterBeschriftung">Beschriftung des Fensters</param>
		/// <param name="datum">default-Wert, das in der Combobox vorbelegt werden soll</param>
		public VmEingabeDatum(string fensterTitel, string fensterBeschriftung, DateTime datum) : base(fensterBeschriftung)
		{
			titelFenster = fensterTitel;
			// This constructor keeps the default range.
			DatumEingabe = datum;
		}

		/// <summary>
		/// konkreter Konstuktor der Viewmodel-Klasse
		/// </summary>
		/// <param name="fensterTitel">Titel des Fensters</param>
		/// <param name="fensterBeschriftung">Beschriftung des Fensters</param>
		/// <param name="datum">default-Wert, das in der Combobox vorbelegt werden soll</param>
		/// <param name="start">zulässiger Start-Zeitpunkt der Datumsauswahl</param>
		/// <param name="ende">zulässiger End-Zeitpunkt der Datumsauswahl</param>
		public VmEingabeDatum(string fensterTitel, string fensterBeschriftung, DateTime datum, DateTime start, DateTime ende)
			: this(fensterTitel, fensterBeschriftung, string.Empty, datum, start, ende)
		{
		}

		/// <summary>
		/// konkreter Konstuktor der Viewmodel-Klasse
		/// </summary>
		/// <param name="fensterTitel">Titel des Fensters</param>
		/// <param name="fensterBeschriftung">Beschriftung des Fensters</param>
		/// <param name="infoText">optionaler Informationstext</param>
		/// <param name="datum">default-Wert, das in der Combobox vorbelegt werden soll</param>
		/// <param name="start">zulässiger Start-Zeitpunkt der Datumsauswahl</param>
		/// <param name="ende">zulässiger End-Zeitpunkt der Datumsauswahl</param>
		public VmEingabeDatum(string fensterTitel, string fensterBeschriftung, string infoText, DateTime datum, DateTime start, DateTime ende) : base(fensterBeschriftung, infoText)
		{
			titelFenster = fensterTitel;
			DatumEingabe = datum;
			DatumStart = start;
			DatumEnde = ende;
		}

		#endregion

		#region Methoden

		protected override bool kannAusgewaehltWerden()
		{
			bool kannAusgewaehltWerden = false;
			// A null date or a date outside the inclusive range [DatumStart, DatumEnde] blocks
			// confirmation. Both limits are compared including their time of day.
			if(DatumEingabe != null &&
				 DatumEingabe >= DatumStart &&
				 DatumEingabe <= DatumEnde)
			{
				kannAusgewaehltWerden = true;
			}
			return kannAusgewaehltWerden;
		}

		#endregion
	}
}
