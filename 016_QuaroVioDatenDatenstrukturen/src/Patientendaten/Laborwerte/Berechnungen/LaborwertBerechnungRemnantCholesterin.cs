/*
 * Computes remnant cholesterol as total minus HDL minus LDL, straight from the Laborwert objects
 * with no RechneEinheitUm call. The result is null unless all three values are positive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenLabor;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen
{
	public class LaborwertBerechnungRemnantCholesterin : LaborwertBerechnungBasis
	{
		//Definitionen
		protected override int AnzahlNachkommastellenRundung { get { return 1; } }

		#region Konstruktoren
		public LaborwertBerechnungRemnantCholesterin( LaborUntersuchung laborUntersuchung, List<artLaborwert> listeLaborwerteBerechnung ) : base( laborUntersuchung, listeLaborwerteBerechnung ) { }
		#endregion

		protected override double? BerechneWert()
		{
			Laborwert chol = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.chol];
			Laborwert hdl = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.chol_hdl];
			Laborwert ldl = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.chol_ldl];
			if ( chol > 0 && hdl > 0 && ldl > 0 )
			{
				// The result is clamped at 0: 200 − 50 − 120 gives 30, while HDL and LDL that
				// together exceed total give 0.
				return Math.Max( chol - hdl - ldl, 0 );
			}
			return null;
		}
	}
}
