using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenLabor;
using System.Collections.Generic;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen
{
	/// <summary>
	/// Computes MCV from Hk in % (converted from the unit of the unit definition, e.g. l/l) and
	/// erythrocytes per pl, giving fl.
	/// </summary>
	public class LaborwertBerechnungMCV : LaborwertBerechnungUmrechnungEinheitBasis
	{
		//Definitionen
		protected override int AnzahlNachkommastellenRundung { get { return 1; } }

		#region Konstruktoren

		public LaborwertBerechnungMCV( LaborUntersuchung laborUntersuchung, List<artLaborwert> listeLaborwerteBerechnung ) : base( laborUntersuchung, listeLaborwerteBerechnung ) { }

		#endregion

		#region Berechne-Methoden
		protected override double? BerechneWert()
		{
			Laborwert ere = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.ery];
			Laborwert hk = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.hk];
			double? hkWert = RechneEinheitUm( hk, _laborUntersuchung.einheitendefinition.haematokrit, "%", "Einheiten.Einheit_hk", _laborUntersuchung.validierungErlaubt );
			// Only erythrocytes are checked. A missing Hk yields zero, not null. Example: Hk 45 %
			// and erythrocytes 5 give 90.
			if ( ere > 0 ) return ( ( hkWert ?? 0 ) / ere ) * 10;
			return null;
		}
		#endregion
	}
}
