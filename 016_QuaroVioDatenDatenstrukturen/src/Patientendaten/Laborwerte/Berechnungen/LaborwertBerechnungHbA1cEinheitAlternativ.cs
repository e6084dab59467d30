/*
 * Shows HbA1c in the alternative unit that Einheitendefinition pairs with the configured HbA1c
 * unit. HoleEinheitHbA1cAlternativ loads that unit, and BerechneWert converts the entered value
 * into it and sets EinheitEingabe to its short name. ErstelleWertFuerArztbrief replaces the base
 * reference range and unit with the converted upper limit and that short name. The input text
 * keeps the HbA1c value's Zusatz in front.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using QuaroVio.Allgemein.EigeneExceptions;
using QuaroVio.Tools;
using QuaroVio.Allgemein.Auflistungen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenLabor;
using QuaroVio.Daten.AuswahlOptionen.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using System.Windows;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Validierung;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen
{
	public class LaborwertBerechnungHbA1cEinheitAlternativ : LaborwertBerechnungUmrechnungEinheitBasis
	{
		//Definitionen
		protected override int AnzahlNachkommastellenRundung { get { return 2; } }
		#region Konstruktoren
		public LaborwertBerechnungHbA1cEinheitAlternativ( LaborUntersuchung laborUntersuchung, List<artLaborwert> listeLaborwerteBerechnung ) : base( laborUntersuchung, listeLaborwerteBerechnung ) { }
		#endregion

		#region Ausgabe Arztbrief

		public override FeldDefinition ErstelleWertFuerArztbrief()
		{
			Einheit einheitAlternativ = HoleEinheitHbA1cAlternativ();
			FeldDefinition ret = base.ErstelleWertFuerArztbrief();
			ret.anzeigeReferenzBereich = ErstelleTextReferenzbereich( einheitAlternativ.speicherWert, true );
			ret.anzeigeEinheit = einheitAlternativ.bezeichnungKurz;
			return ret;
		}

		/// <summary>
		/// Gives the converted upper limit without brackets, followed by the unit. If the
		/// conversion fails, only a space and the unit name remain.
		/// </summary>
		public string ErstelleTextHbA1cAngestrebterWertEinheitAlternativ()
		{
			Einheit einheitAlternativ = HoleEinheitHbA1cAlternativ();
			return ErstelleTextReferenzbereich( einheitAlternativ.speicherWert, false ) + " " + einheitAlternativ.bezeichnungKurz;
		}

		/// <summary>
		/// Converts hba1cParameter.obergrenze from the configured HbA1c unit into the alternative
		/// unit and rounds it to two places. Example: a converted 6.4975 becomes "[&lt;6.5]" with
		/// brackets and "6.5" without. A null or non-positive result gives an empty string, and
		/// ToString uses the current culture's decimal separator.
		/// </summary>
		private string ErstelleTextReferenzbereich( string speicherwertEinheitAlternativ, bool ausgabeMitKlammern )
		{
			//oberer Grenzwert von HbA1c muss in die alternative Einheit umgerechet werden
			double? wert = RechneEinheitUm( _laborUntersuchung.einheitendefinition.hba1cParameter.obergrenze, _laborUntersuchung.einheitendefinition.hba1c.speicherWert, speicherwertEinheitAlternativ, "Einheiten.Einheit_hba1c" );
			if ( ( wert ?? 0 ) > 0 )
			{
				string ret = string.Empty;
				if ( ausgabeMitKlammern ) { ret += "[<"; }
				ret += ( Math.Round( (double)wert, AnzahlNachkommastellenRundung ) ).ToString();
				if ( ausgabeMitKlammern ) { ret += "]"; }
				return ret;
			}
			return string.Empty;
		}




		private Einheit HoleEinheitHbA1cAlternativ()
		{
			return ( Einheit.ladeEinheit( "Einheiten.Einheit_hba1c", Einheitendefinition.holeEinheitUmrechnungHbA1c( _laborUntersuchung.einheitendefinition.hba1c ) ) );
		}
		#endregion
		#region Berechne-Methoden
		protected override double? BerechneWert()
		{
			Laborwert hba1c = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.hba1c];
			Einheit einheitAlternativ = HoleEinheitHbA1cAlternativ();
			double? wert = RechneEinheitUm( hba1c, _laborUntersuchung.einheitendefinition.hba1c, einheitAlternativ.speicherWert, "Einheiten.Einheit_hba1c", _laborUntersuchung.validierungErlaubt );
			// EinheitEingabe is set only when a positive value results, so a failed conversion
			// leaves it untouched.
			if ( ( wert ?? 0 ) > 0 )
			{
				EinheitEingabe = einheitAlternativ.bezeichnungKurz;
				return wert;
			}
			return null;
		}

		/// <summary>
		/// Returns false for this calculation in place of the base check.
		/// </summary>
		protected override bool PruefeLaborwerteNachweisgrenze() { return false; }
		/// <summary>
		/// The HbA1c value's Zusatz, trimmed, is put directly in front of the base text with no
		/// separator.
		/// </summary>
		protected override string ErstelleWertEingabe( double? berechneterWert )
		{
			Laborwert hba1c = (Laborwert)_laborUntersuchung.Laborwerte[artLaborwert.hba1c];
			string ret = base.ErstelleWertEingabe( berechneterWert );
			return hba1c.Zusatz.Trim() + ret;
		}
		#endregion
	}
}
