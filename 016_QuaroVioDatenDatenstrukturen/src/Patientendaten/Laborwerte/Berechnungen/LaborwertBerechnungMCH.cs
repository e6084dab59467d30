/*
 * Computes MCH as Hb in g/dl divided by the erythrocyte value, times 10. The erythrocyte value is
 * used without calling RechneEinheitUm.
 */
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenLabor;
using System.Collections.Generic;
using System.Windows;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen
{
	public class LaborwertBerechnungMCH : LaborwertBerechnungUmrechnungEinheitBasis
	{
		//Definitionen

		protected override int AnzahlNachkommastellenRundung { get { return 1; } }

		#region Konstruktoren
		public LaborwertBerechnungMCH( LaborUntersuchung laborUntersuchung, List<artLaborwert> listeLaborwerteBerechnung ) : base( laborUntersuchung, listeLaborwerteBerechnung ) { }
		#endregion

		#region Berechne-Methoden
		protected override double? BerechneWert()
		{
			Laborwert ere = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.ery];
			Laborwert hb = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.hb];
			double? hbWert = RechneEinheitUm( hb, _laborUntersuchung.einheitendefinition.haemoglobin, "g/dl", "Einheiten.Einheit_hb", _laborUntersuchung.validierungErlaubt );
			// The result is null unless both values are positive. Example: Hb 15 g/dl and
			// erythrocytes 5 give 15 / 5 × 10 = 30.
			if ( ere > 0 && ( hbWert ?? 0 ) > 0 ) return ( (double)hbWert / ere ) * 10;
			return null;
		}

		#endregion
	}
}
