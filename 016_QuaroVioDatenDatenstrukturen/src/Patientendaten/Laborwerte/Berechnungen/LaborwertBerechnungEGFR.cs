/*
 * Computes a GFR estimate from a LaborUntersuchung's creatinine, using the formula chosen in
 * FormelGFRBerechnung. BerechneWert pairs each formula with a creatinine conversion: to µmol/l for
 * Schmechel and to mg/dl for every other formula. It then runs the formula on the converted value
 * and the biological sex, and divides by 60 when the GFR unit is ml/sek. The formula methods read
 * age, weight and height from the same LaborUntersuchung.
 */
using System;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Allgemein.EigeneExceptions;
using System.Collections.Generic;
using System.Windows;
using QuaroVio.Validierung;
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenLabor;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenVerlauf;
using System.Linq;
using QuaroVio.Tools;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen
{
	public class LaborwertBerechnungEGFR : LaborwertBerechnungUmrechnungEinheitBasis
	{
		//Definitionen
		protected override int AnzahlNachkommastellenRundung { get { return 1; } }

		#region Konstruktoren
		public LaborwertBerechnungEGFR( LaborUntersuchung laborUntersuchung, List<artLaborwert> listeLaborwerteBerechnung )
			: base( laborUntersuchung, listeLaborwerteBerechnung ) { }
		#endregion

		#region Hilfsmethoden

		/// <summary>
		/// From age 18 the weight-based form is used; below 18 it falls back to the Schwartz form
		/// with factor 0.55. Example: a man aged 60 with 70 kg and creatinine 1.0 gets (140 − 60) ×
		/// 70 / 72 ≈ 77.8; a woman gets 0.85 of that, ≈ 66.1.
		/// </summary>
		private double? CockcroftGault( double kreatinin, bool istWeiblich )
		{
			if ( _laborUntersuchung.alter >= 18 )
			{
				double koerpergewicht = ErmittleGewichtBerechnungGFR();
				// Wenn keine Daten vorliegen soll die Funktion verlassen werden
				if ( koerpergewicht <= 0 ) { return null; }
				double geschlechtFaktor = istWeiblich ? 0.85 : 1;
				return ( 140 - _laborUntersuchung.alter ) * koerpergewicht / ( 72 * kreatinin ) * geschlechtFaktor;
			}
			else
			{
				return BerechneGFRSchwartz( kreatinin, 0.55 );
			}
		}


		/// <summary>
		/// Uses GewichtAufnahme when it is positive, otherwise Gewicht. If neither is positive,
		/// CockcroftGault returns null.
		/// </summary>
		private double ErmittleGewichtBerechnungGFR()
		{
			double ret = _laborUntersuchung.Gewicht;
			if ( _laborUntersuchung.GewichtAufnahme > 0 )
			{
				ret = _laborUntersuchung.GewichtAufnahme;
			}
			return ret;
		}




		/// <summary>
		/// The age power needs a positive age. IstBerechnungMoeglich refuses an age of zero, which
		/// would make Math.Pow(alter, -0.203) infinite.
		/// </summary>
		private double? MDRD( double kreatinin, bool istWeiblich )
		{
			double geschlecht = istWeiblich ? 0.742 : 1;
			return 186 * Math.Pow( kreatinin, -1.154 ) * Math.Pow( _laborUntersuchung.alter, -0.203 ) * geschlecht;
		}

		/// <summary>
		/// Takes creatinine in µmol/l. Example: a man aged 50 with creatinine 100 gets (218 − 50) ×
		/// 61 / 100 = 102.48. An age above faktorA gives a negative result, which BerechneWert
		/// turns into null.
		/// </summary>
		private double? Schmechel( double kreatinin, bool istWeiblich )
		{
			int faktorA = istWeiblich ? 174 : 218;
			int faktorB = istWeiblich ? 72 : 61;
			return ( faktorA - _laborUntersuchung.alter ) * faktorB / kreatinin;
		}

		/// <summary>
		/// The factor is 0.45 below age 1, 0.7 for males older than 12 and 0.55 otherwise. Example:
		/// a boy aged 14 with height 160 and creatinine 0.8 gets 0.7 × 160 / 0.8 = 140.
		/// </summary>
		private double? Schwartz1987( double kreatinin, bool istWeiblich )
		{
			double faktorSchwartz = 0;
			if ( _laborUntersuchung.alter < 1 )
			{
				faktorSchwartz = 0.45;
			}
			else
			{
				faktorSchwartz = 0.55;
				if ( _laborUntersuchung.alter > 12 && !istWeiblich ) faktorSchwartz = 0.7;
			}
			return BerechneGFRSchwartz( kreatinin, faktorSchwartz );
		}


		private double? Schwartz2009( double kreatinin, bool istWeiblich )
		{
			double faktorSchwartz = 0.413;
			return BerechneGFRSchwartz( kreatinin, faktorSchwartz );
		}

		/// <summary>
		/// Returns the factor times Groesse divided by creatinine. A height of zero yields 0, which
		/// BerechneWert turns into null.
		/// </summary>
		private double? BerechneGFRSchwartz( double kreatinin, double faktorSchwartz )
		{
			return faktorSchwartz * _laborUntersuchung.Groesse / kreatinin;
		}


		/// <summary>
		/// Math.Min and Math.Max split on creatinine / kk: below 1 only exponent a acts, and from 1
		/// upward only -1.209 acts, so the other power is 1. Example: a man aged 50 with creatinine
		/// 0.9 gets 141 × 0.993^50 ≈ 99.2.
		/// </summary>
		private double? CKDEPISilveiro( double kreatinin, bool istWeiblich )
		{
			double kk = istWeiblich ? 0.7 : 0.9;
			double a = istWeiblich ? -0.329 : -0.411;
			double m = istWeiblich ? 1.018 : 1; ;
			return 141 * Math.Pow( Math.Min( kreatinin / kk, 1 ), a ) *
				Math.Pow( Math.Max( kreatinin / kk, 1 ), -1.209 ) *
				Math.Pow( 0.993, _laborUntersuchung.alter ) * m;
		}

		private double? CKDEPIInker( double kreatinin, bool istWeiblich )
		{
			double a = istWeiblich ? -0.241 : -0.302;
			double q = istWeiblich ? 0.7 : 0.9;
			double m = istWeiblich ? 1.012 : 1;
			return 142 * Math.Pow( Math.Min( kreatinin / q, 1 ), a ) *
				Math.Pow( Math.Max( kreatinin / q, 1 ), -1.200 ) *
				Math.Pow( 0.99380, _laborUntersuchung.alter ) * m;
		}


		protected override bool IstBerechnungMoeglich()
		{
			if ( !base.IstBerechnungMoeglich() ) return false;
			if ( _laborUntersuchung.strktStammdaten.geschlechtFaul.istGeschlechtDivers() ) return false;
			if ( _laborUntersuchung.alter == 0 ) return false;
			return true;
		}

		#endregion

		#region Berechne-Methoden


		protected override double? BerechneWert()
		{
			Laborwert kreatinin = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.krea];
			bool istWeiblich = _laborUntersuchung.strktStammdaten.geschlechtFaul.istBiologischesGeschlechtWeiblich();
			Func<double, bool, double?> funktionGFR = null;
			Func<Laborwert, double?> funktionUmrechnung = null;
			double? ret;
			// A FormelGFRBerechnung value that matches no case leaves both delegates null, so the
			// conversion yields null and the method returns null.
			switch ( _laborUntersuchung.FormelGFRBerechnung )
			{
				case formelGFR.CockcroftGault:
					funktionGFR = CockcroftGault;
					funktionUmrechnung = HoleKreatininInMgDl;
					break;
				case formelGFR.MDRD:
					funktionGFR = MDRD;
					funktionUmrechnung = HoleKreatininInMgDl;
					break;
				case formelGFR.Schmechel:
					funktionGFR = Schmechel;
					funktionUmrechnung = HoleKreatininInMMolL;
					break;
				case formelGFR.Schwartz1987:
					funktionGFR = Schwartz1987;
					funktionUmrechnung = HoleKreatininInMgDl;
					break;
				case formelGFR.Schwartz2009:
					funktionGFR = Schwartz2009;
					funktionUmrechnung = HoleKreatininInMgDl;
					break;
				case formelGFR.CKDEPISilveiro:
					funktionGFR = CKDEPISilveiro;
					funktionUmrechnung = HoleKreatininInMgDl;
					break;
				case formelGFR.CKDEPIInker:
					funktionGFR = CKDEPIInker;
					funktionUmrechnung = HoleKreatininInMgDl;
					break;
			};
			ret = funktionUmrechnung?.Invoke( kreatinin ) ?? null;
			// A null or non-positive creatinine stops here, so no formula ever divides by zero.
			if ( ( ret ?? 0 ) > 0 )
			{
				ret = funktionGFR?.Invoke( (double)ret, istWeiblich ) ?? null;
				// A null or non-positive formula result gives null. For ml/sek the value is
				// divided by 60, so 90 becomes 1.5.
				if ( ( ret ?? 0 ) > 0 )
				{
					if ( AuswahlOption.holeAuswahlSpeicherWert( _laborUntersuchung.einheitendefinition.gGFR ).Equals( "ml/sek" ) )
					{
						ret = ret / ( 60 );
					}
					return ret;
				}
			}
			return null;
		}


		private double? HoleKreatininInMgDl( Laborwert kreatinin )
		{
			return RechneEinheitUm( kreatinin, _laborUntersuchung.einheitendefinition.kreatinin, "mg/dl", "Einheiten.Einheit_krea", _laborUntersuchung.validierungErlaubt );
		}
		private double? HoleKreatininInMMolL( Laborwert kreatinin )
		{
			return RechneEinheitUm( kreatinin, _laborUntersuchung.einheitendefinition.kreatinin, "µmol/l", "Einheiten.Einheit_krea", _laborUntersuchung.validierungErlaubt );
		}
		#endregion

	}
}
