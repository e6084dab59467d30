/*
 * Computes the NonHDL value as total cholesterol minus HDL, straight from the Laborwert objects
 * with no RechneEinheitUm call. The result is null unless both values are positive.
 */
using System;
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenLabor;
using System.Collections.Generic;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen
{
	public class LaborwertBerechnungNonHDL : LaborwertBerechnungBasis
	{
		//Definitionen
		protected override int AnzahlNachkommastellenRundung { get { return 1; } }

		#region Konstruktoren
		public LaborwertBerechnungNonHDL( LaborUntersuchung laborUntersuchung, List<artLaborwert> listeLaborwerteBerechnung ) : base( laborUntersuchung, listeLaborwerteBerechnung ) { }
		#endregion

		#region Berechne-Methoden
		protected override double? BerechneWert()
		{
			Laborwert chol = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.chol];
			Laborwert hdl = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.chol_hdl];
			if ( chol > 0 && hdl > 0 )
			{
				// The difference is clamped at 0: 200 − 50 gives 150, while HDL above total gives
				// 0.
				return Math.Max( chol - hdl, 0 );
			}
			return null;
		}
		#endregion
	}
}
