using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenLabor;
using System.Collections.Generic;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen
{
	/// <summary>
	/// Computes MCV. The raw values are used without unit conversion, so Hk in % and erythrocytes
	/// per pl are assumed.
	/// </summary>
	public class LaborwertBerechnungMCV : LaborwertBerechnungBasis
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
			// Only erythrocytes are checked. A missing Hk yields zero, not null. Example: Hk 45
			// and erythrocytes 5 give 90.
			if ( ere > 0 ) return ( hk / ere ) * 10;
			return null;
		}
		#endregion
	}
}
