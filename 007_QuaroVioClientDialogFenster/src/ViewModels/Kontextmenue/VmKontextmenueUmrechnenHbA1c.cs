using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.EreignisArgumente;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using System;
using System.Windows;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEinheitendefinition;

namespace QuaroVio.Client.DialogFenster.ViewModels.Kontextmenue
{
	/// <summary>
	/// Viewmodel für Umrechnungen HbA1c
	/// </summary>
	public class VmKontextmenueUmrechnenHbA1c : VmKontextmenueUmrechnen
	{
		#region Konstante
		/// <summary>
		/// Konstante Fensterbreite Umrechnung HbA1c
		/// </summary>
		private const double BREITEFENSTERKONTEXTMENUEHBA1C = 650;
		#endregion //Konstante

		#region private Felder
		/// <summary>
		/// lokaler HbA1c-Normalbereich entsprechend Ist-Zustand Programm
		/// </summary>
		private HbA1cNormalbereich _hbA1cNormalbereichLokal = null;
		/// <summary>
		/// externer HbA1c-Normalbereich entsprechend übergebener Untersuchung 
		/// </summary>
		private HbA1cNormalbereich _hbA1cNormalbereichExtern = null;
		/// <summary>
		/// Richtung der HbA1c-Umrechnung bzw -Normalbereichsermittlung
		/// </summary>
		private HbA1cNormalbereichRichtungBerechnung _richtungBerechnungHbA1c = null;
		#endregion

		#region public Eigenschaften

		/// <summary>
		/// lokaler HbA1c-Normalbereich entsprechend Ist-Zustand Programm
		/// </summary>
		public HbA1cNormalbereich HbA1cNormalbereichLokal
		{
			// Exposed so the view can show the local range that the external value is mapped onto.
			get { return _hbA1cNormalbereichLokal; }
			set
			{
				_hbA1cNormalbereichLokal = value;
				HinweisEigenschaftGeaendert(nameof(HbA1cNormalbereichLokal));
			}
		}

		/// <summary>
		/// externer HbA1c-Normalbereich entsprechend übergebener Untersuchung 
		/// </summary>
		public HbA1cNormalbereich HbA1cNormalbereichExtern
		{
			get { return _hbA1cNormalbereichExtern; }
			set
			{
				_hbA1cNormalbereichExtern = value;
				HinweisEigenschaftGeaendert(nameof(HbA1cNormalbereichExtern));
			}
		}

		/// <summary>
		/// Richtung der HbA1c-Umrechnung bzw -Normalbereichsermittlung
		/// </summary>
		public HbA1cNormalbereichRichtungBerechnung RichtungBerechnungHbA1c
		{
			get { return _richtungBerechnungHbA1c; }
			set
			{
				_richtungBerechnungHbA1c = value;
				HinweisEigenschaftGeaendert(nameof(RichtungBerechnungHbA1c));
			}
		}
		#endregion //public Eigenschaften

		#region Membervariable
		private bool _umrechnungNormalbereich = true;
		#endregion

		#region Konstruktoren

		/// <summary>
		/// Konstruktor für Umrechnungen HbA1c
		/// </summary>
		/// <param name="einheit">Einheit</param>
		/// <param name="einheitendefinition">Einheitendefinition</param>
		/// <param name="bisherigerWert">bisheriger Wert</param>
		/// <param name="datum">Datum</param>
		/// <param name="laborUntersuchung">Laborwert Externer HbA1c</param>
		public VmKontextmenueUmrechnenHbA1c(einheitendefinitionParameter einheit, Einheitendefinition einheitendefinition, double bisherigerWert,
			DateTime datum, LaborZusatz laborUntersuchung) :
			base(einheit, einheitendefinition, bisherigerWert, datum, string.Empty)
		{
			sichtbarkeitHbA1c = Visibility.Visible;

			BreiteFenster = BREITEFENSTERKONTEXTMENUEHBA1C;

			//lokalen HbA1c-Normalbereich aus XML ermitteln
			HbA1cNormalbereichLokal = ((HbA1cNormalbereichListe)System.Windows.Application.Current.Properties[eigenschaftenApplication
									 .normalbereichHbA1c]).holePassendenEintrag(datum);

			//testen ob in übergebenem Laborwert externe HbA1c parameter vorhanden sind --> externer HbA1c- Normalbereich
			HbA1cNormalbereichExtern = new HbA1cNormalbereich() { validierungErlaubt = true }; // wird noch un-/sichtbar geschaltet auf dem Kontextmenue
			// Any change to the external range recalculates at once, so SetzeWerteMWSD and
			// SetzeWerteNormalbereich below can already trigger rechneUm.
			HbA1cNormalbereichExtern.NormalBereichGeaendert += _hbA1cNormalbereichGeandert;

			// With no external HbA1c data, the external range starts as a copy of the local range.
			if (laborUntersuchung != null && laborUntersuchung.PruefeExternerHbA1cVorhanden())
			{
				//Externer HbA1c ist vorhanden
				//Rechenrichtung muss auf --> gesetzt werden
				//Mittelwert und Standardabweichung setzen
				//wertExtern auf null setzen, damit berechnet wird nicht umgerechnet wird
				//Einheit entsprechend des Mittelwert 
				//Normalbereich berechnen
				HbA1cNormalbereichExtern.enumRichtungBerechnung = richtungBerechnung.berechnungVonNormalbereich;
				// The external range is derived from mean and standard deviation, so its limits
				// come in the unit of that mean.
				HbA1cNormalbereichExtern.SetzeWerteMWSD(laborUntersuchung.HbA1cExternMittelwert, laborUntersuchung.HbA1cExternStandardabweichung);
				// With wertExtern at 0, transformiereHbA1c yields 0 until the user types a value.
				wertExtern = 0;
				// Suppresses passeHbA1cNormalbereichExternAn while the unit is switched. The range
				// was just computed in the unit of the mean and must not be converted a second
				// time.
				_umrechnungNormalbereich = false;
				
				// The setter runs passeHbA1cNormalbereichExternAn and rechneUm; the flag above
				// keeps the range as it is.
				ausgewaehlteEinheit = ermittleEinheitExternerHbA1c(HbA1cNormalbereichExtern.mittelwert);
				
				// From here on, unit changes made by the user convert the external range again.
				_umrechnungNormalbereich = true;
				setzeEigenschaftenHbA1cNormalbereichExtern(HbA1cNormalbereichExtern);
			}
			else
			{
				// The external range takes over the local limits and remains editable for the
				// user.
				setzeEigenschaftenHbA1cNormalbereichExtern(HbA1cNormalbereichLokal);
			}

			// Read after both branches, because setzeEigenschaftenHbA1cNormalbereichExtern has
			// overwritten the direction set above.
			RichtungBerechnungHbA1c = HbA1cNormalbereichRichtungBerechnung.holeOption(HbA1cNormalbereichExtern.enumRichtungBerechnung);

		}

		/// <summary>
		/// Ereignisbehandlungsroutine für Änderungen im Rahmen der Umrechnung HbA1c
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Ereignisargument</param>
		private void _hbA1cNormalbereichGeandert(object sender, HbA1cNormalbereichGeandertEventArgs e)
		{
			rechneUm();
		}

		#endregion //Konstruktoren
		#region Methoden

		/// <summary>
		/// Umrechnung HbA1c
		/// </summary>
		protected override void rechneUm()
		{
			// Replaces the plain unit conversion of the base class with the mapping between two
			// reference ranges.
			transformiereHbA1c();
		}

		/// <summary>
		/// diese Methode zu HbA1c umrechnen
		/// </summary>
		private void transformiereHbA1c()
		{

			// Also reached while the base constructor runs, through the ausgewaehlteEinheit
			// setter; the external range is still null then, so the null check is required.
			if (wertExtern == 0 || HbA1cNormalbereichExtern == null || HbA1cNormalbereichExtern.mittelwert == 0)
			{
				umgerechneterWert = 0;
			}
			else
			{
				double erg;

				// Maps the value by its standard score. Example: local 5.0 ± 0.5, external 6.0 ±
				// 0.6, value 7.2 gives z = 2 and a result of 5.0 + 0.5·2 = 6.0.
				if (HbA1cNormalbereichExtern.standardabweichung > 0)
				{
					erg = HbA1cNormalbereichLokal.mittelwert + HbA1cNormalbereichLokal.standardabweichung
									* (wertExtern - HbA1cNormalbereichExtern.mittelwert) / HbA1cNormalbereichExtern.standardabweichung;
				}
				else
				{
					// Without a positive standard deviation, the means are scaled instead.
					// Example: 5.0 · 7.2 / 6.0 = 6.0.
					erg = HbA1cNormalbereichLokal.mittelwert * wertExtern / HbA1cNormalbereichExtern.mittelwert;
				}
				erg = Math.Round(erg, ermittleAnzahlNachkommastellen(aktuelleEinheit));
				// A result pushed far below the local mean is clamped to 0 and never shown as
				// negative.
				if (erg <= 0)
				{
					erg = 0;
				}
				umgerechneterWert = erg;
			}
		}
		
		/// <summary>
		/// Anpassung des interne HbA1c-Normalbereichs interne Einheit (%) bei Einheitänderung via Viewmodel
		/// </summary>
		/// <param name="einheitBisher">aktuell zu konvertierende Einheit</param>
		/// <param name="einheitNeu">neue Einheit, in die umzuwandeln ist</param>
		protected override void passeHbA1cNormalbereichExternAn(Einheit einheitBisher, Einheit einheitNeu)
		{
			// Null while the base constructor sets the first unit.
			if (HbA1cNormalbereichExtern == null)
			{
				return;
			}
			if (_umrechnungNormalbereich)
			{
				// The limits are rounded to a fixed 3 decimals, independent of the unit's
				// configured precision.
				double _normalbereichVon = rechneWertUm(HbA1cNormalbereichExtern.normalbereichVon, einheitBisher, einheitNeu, 3);
				double _normalbereichBis = rechneWertUm(HbA1cNormalbereichExtern.normalbereichBis, einheitBisher, einheitNeu, 3);
				HbA1cNormalbereichExtern.SetzeWerteNormalbereich(_normalbereichVon, _normalbereichBis);
			}
		}

		/// <summary>
		/// Ermittle die Einheit des Extern gegebenen  HbA1c
		/// </summary>
		/// <param name="mittelwert">Eingabe-(hort)wert, welcher beurteilt werden soll</param>
		/// <returns></returns>
		private Einheit ermittleEinheitExternerHbA1c(double mittelwert)
		{
			string einheitExtern;
			// The unit is guessed from the size of the mean: below 10 is read as %, anything else
			// as mmol/mol Hb.
			if(mittelwert < 10)
			{
				einheitExtern = "%";
			}
			else
			{
				einheitExtern = "mmol/mol Hb";
			}
			return lstEinheiten.HoleEinheit(einheitExtern);
		}

		private void setzeEigenschaftenHbA1cNormalbereichExtern(HbA1cNormalbereich normalbereich)
		{
			HbA1cNormalbereichExtern.enumRichtungBerechnung = richtungBerechnung.berechnungAusNormalbereich;
			HbA1cNormalbereichExtern.SetzeWerteNormalbereich(normalbereich.normalbereichVon, normalbereich.normalbereichBis);
		}

        #endregion
    }
}
