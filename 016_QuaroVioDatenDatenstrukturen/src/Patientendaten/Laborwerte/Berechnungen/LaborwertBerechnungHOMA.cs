/*
 * Computes HOMA as fasting glucose in mmol/l times fasting insulin in µU/ml, divided by 22.5. If
 * either conversion gives null or a value not above zero, the result is null.
 */
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenLabor;
using System.Collections.Generic;
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen
{
	public class LaborwertBerechnungHOMA : LaborwertBerechnungUmrechnungEinheitBasis
	{
		//Definitionen
		protected override int AnzahlNachkommastellenRundung { get { return 2; } }

		#region Konstruktoren

		public LaborwertBerechnungHOMA( LaborUntersuchung laborUntersuchung, List<artLaborwert> listeLaborwerteBerechnung ) : base( laborUntersuchung, listeLaborwerteBerechnung ) { }

		#endregion

		#region Berechne-Methoden
		protected override double? BerechneWert()
		{
			Laborwert nuechternGluk = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.bz_nuecht];
			Laborwert nuechternInsulin = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.ins_nuec];
			// No raw-value check comes before these conversions; the check after them covers
			// missing values.
			double? nglk = RechneEinheitUm( nuechternGluk, _laborUntersuchung.einheitendefinition.blutzucker, "mmol/l", "Einheiten.Einheit_bz", _laborUntersuchung.validierungErlaubt );
			double? nInsulin = RechneEinheitUm( nuechternInsulin, _laborUntersuchung.einheitendefinition.Insulin, "µU/ml", "Einheiten.Einheit_insulin", _laborUntersuchung.validierungErlaubt );
			if ( ( nglk ?? 0 ) > 0 && ( nInsulin ?? 0 ) > 0 )
			{
				// Example: glucose 5.0 and insulin 9 give 5.0 × 9 / 22.5 = 2.0.
				return ( nglk * nInsulin ) / 22.5;
			}
			return null;
		}
		#endregion
	}
}
