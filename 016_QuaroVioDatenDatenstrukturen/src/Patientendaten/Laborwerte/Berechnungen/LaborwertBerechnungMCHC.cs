/*
 * Computes MCHC as Hb in g/dl divided by Hk in %, times 100. The result is null unless both
 * converted values are positive.
 */
using System.Collections.Generic;
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenLabor;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen
{
	public class LaborwertBerechnungMCHC : LaborwertBerechnungUmrechnungEinheitBasis
	{
		//Definitionen
		protected override int AnzahlNachkommastellenRundung { get { return 1; } }

		#region Konstruktoren
		public LaborwertBerechnungMCHC( LaborUntersuchung laborUntersuchung, List<artLaborwert> listeLaborwerteBerechnung ) : base( laborUntersuchung, listeLaborwerteBerechnung ) { }
		#endregion

		#region Berechne-Methoden
		protected override double? BerechneWert()
		{
			Laborwert hk = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.hk];
			Laborwert hb = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.hb];
			double? hbWert = RechneEinheitUm( hb, _laborUntersuchung.einheitendefinition.haemoglobin, "g/dl", "Einheiten.Einheit_hb", _laborUntersuchung.validierungErlaubt );
			// Hk is converted to % from whatever unit is configured, so the ratio does not depend
			// on the entry unit.
			double? hkWert = RechneEinheitUm( hk, _laborUntersuchung.einheitendefinition.haematokrit, "%", "Einheiten.Einheit_hk", _laborUntersuchung.validierungErlaubt );
			if ( ( hkWert ?? 0 ) > 0 && ( hbWert ?? 0 ) > 0 )
			{
				double fakt = 100;
				// Example: Hb 15 g/dl and Hk 45 % give 15 / 45 × 100 ≈ 33.3.
				double? ret = ( hbWert / hkWert );
				return ret * fakt;
			}
			return null;
		}
		#endregion
	}
}
