/*
 * Computes a FIB4 score as age × GOT / (platelets × √GPT), with GOT and GPT converted to U/l and
 * platelets converted to 10^9/l. The result is null unless both the raw values and the converted
 * values are positive.
 */
using System;
using System.Collections.Generic;
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenLabor;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen
{
	public class LaborwertBerechnungFIB4Score : LaborwertBerechnungUmrechnungEinheitBasis
	{
		//Definitionen
		protected override int AnzahlNachkommastellenRundung { get { return 3; } }
		#region Konstruktoren
		public LaborwertBerechnungFIB4Score( LaborUntersuchung laborUntersuchung, List<artLaborwert> listeLaborwerteBerechnung ) : base( laborUntersuchung, listeLaborwerteBerechnung ) { }
		#endregion

		#region Berechne-Methoden
		protected override double? BerechneWert()
		{
			Laborwert got = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.got];
			Laborwert gpt = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.gpt];
			Laborwert thrombozyten = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.thrombo];
			// The raw values are checked before conversion. A conversion that returns null or zero
			// still ends in null at the second check.
			if ( got > 0 && gpt > 0 && thrombozyten > 0 )
			{
				double? gotWert = RechneEinheitUm( got, _laborUntersuchung.einheitendefinition.got, "U/l", "Einheiten.Einheit_got", _laborUntersuchung.validierungErlaubt );
				double? gptWert = RechneEinheitUm( gpt, _laborUntersuchung.einheitendefinition.gpt, "U/l", "Einheiten.Einheit_gpt", _laborUntersuchung.validierungErlaubt );
				double? thrombWert = RechneEinheitUm( thrombozyten, _laborUntersuchung.einheitendefinition.thrombozyten, "10^9/l", "Einheiten.Einheit_thrombo", _laborUntersuchung.validierungErlaubt );
				if ( ( gotWert ?? 0 ) > 0 && ( gptWert ?? 0 ) > 0 && ( thrombWert ?? 0 ) > 0 )
				{
					// Example: age 50, GOT 40, GPT 25 and platelets 200 give 50 × 40 / (200 × 5) =
					// 2.0.
					return _laborUntersuchung.alter * (double)gotWert / ( (double)thrombWert * Math.Sqrt( (double)gptWert ) );
				}
			}
			return null;
		}
		#endregion
	}
}
