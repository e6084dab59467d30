/*
 * Expresses HbA1c as a percentage of the mean of the HbA1c normal range valid on the examination
 * date. The range list is read from the application properties. Both the entered value and the
 * range mean are converted to % before the division.
 */
using System.Collections.Generic;
using System.Windows;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenLabor;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen
{
	public class LaborwertBerechnungHbA1cMOM : LaborwertBerechnungUmrechnungEinheitBasis
	{
		//Definitionen
		protected override int AnzahlNachkommastellenRundung { get { return 2; } }

		#region Konstruktoren
		public LaborwertBerechnungHbA1cMOM( LaborUntersuchung laborUntersuchung, List<artLaborwert> listeLaborwerteBerechnung ) : base( laborUntersuchung, listeLaborwerteBerechnung ) { }
		#endregion

		#region Berechne-Methoden
		protected override double? BerechneWert()
		{
			Laborwert hba1c = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.hba1c];
			if ( hba1c > 0 )
			{
				HbA1cNormalbereich hbA1cNormalbereich = ((HbA1cNormalbereichListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.normalbereichHbA1c]).holePassendenEintrag( _laborUntersuchung.untersuchungsdatum );
				double? wert = RechneEinheitUm( hba1c, _laborUntersuchung.einheitendefinition.hba1c, "%", "Einheiten.Einheit_hba1c", _laborUntersuchung.validierungErlaubt );
				// The mean is converted from the configured HbA1c unit, just like the entered
				// value.
				double? referenzWert = RechneEinheitUm( hbA1cNormalbereich.mittelwert, _laborUntersuchung.einheitendefinition.hba1c.speicherWert, "%", "Einheiten.Einheit_hba1c" );
				if ( ( wert ?? 0 ) > 0 && ( referenzWert ?? 0 ) > 0 )
				{
					double fakt = 100;
					// Example: HbA1c 6.0 % against a mean of 5.0 % gives 100 × 6.0 / 5.0 = 120.
					return ( fakt * (double)wert ) / (double)referenzWert;
				}
			}
			return null;
		}
		#endregion

	}
}
