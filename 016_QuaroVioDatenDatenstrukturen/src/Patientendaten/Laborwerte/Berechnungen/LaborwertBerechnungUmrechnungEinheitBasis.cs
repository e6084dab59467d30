/*
 * Base for lab calculations that need a lab value in a target unit. The Laborwert overload checks
 * the current unit and hands the numeric value to the string-based overload, which loads both
 * units from the named XML file and converts. IstBerechnungMoeglich also requires a unit
 * definition on the examination.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenLabor;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using System.Collections.Generic;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen
{
	/// <remarks>
	///   Erstellt:        22.12.2022<br/>
	///   Letzte Änderung: 22.12.2022
	/// </remarks>
	public abstract class LaborwertBerechnungUmrechnungEinheitBasis : LaborwertBerechnungBasis
	{
		public LaborwertBerechnungUmrechnungEinheitBasis(LaborUntersuchung laborUntersuchung, List<artLaborwert> listeLaborwerteBerechnung)
			: base(laborUntersuchung, listeLaborwerteBerechnung)
		{
		}


		/// <summary>
		/// Returns null unless laborwert &gt; 0 holds, a comparison the Laborwert type defines. An
		/// empty unit storage value or a unit factor of 0 also gives null, with a stop message
		/// shown only when validierungErlaubt is true.
		/// </summary>
		protected double? RechneEinheitUm(Laborwert laborwert, Einheit einheitAktuell, string speicherwertEinheitZiel, string dateinameXML, bool validierungErlaubt)
		{
			if (laborwert > 0)
			{
				string speicherwertEinheitAktuell = AuswahlOption.holeAuswahlSpeicherWert(einheitAktuell);
				if (string.IsNullOrEmpty(speicherwertEinheitAktuell) || einheitAktuell.faktor == 0)
				{
					if (validierungErlaubt)
					{
						MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungEinheitFalsch", new object[] { laborwert.Beschriftung }));
					}
					return null;
				}
				return RechneEinheitUm(laborwert.WertNumerisch, speicherwertEinheitAktuell, speicherwertEinheitZiel, dateinameXML);
			}
			return null;
		}

		/// <summary>
		///   Rechnet den übergebenen Wert in die Zieleinheit um
		/// </summary>
		/// <returns>
		///   Ergebnis in der Zieleinheit
		/// </returns>
		protected double? RechneEinheitUm(double wert, string speicherwertEinheitAktuell, string speicherwertEinheitZiel, string dateinameXML)
		{
			// Equal storage values return the input unchanged, without loading any unit from the
			// XML file.
			if (speicherwertEinheitAktuell == speicherwertEinheitZiel)
			{
				return wert;
			}

			// Source and target units are both looked up in the same file named by dateinameXML.
			Einheit einheitLaborMesswert = Einheit.ladeEinheit(dateinameXML, speicherwertEinheitAktuell);
			Einheit einheitBefundung = Einheit.ladeEinheit(dateinameXML, speicherwertEinheitZiel);

			return Einheit.rechneWertInAndereEinheitUm(wert, einheitLaborMesswert, einheitBefundung);
		}


		protected override bool IstBerechnungMoeglich()
		{
			// Adds a unit definition on _laborUntersuchung to the base class's conditions.
			return base.IstBerechnungMoeglich() && _laborUntersuchung.einheitendefinition != null;
		}
	}
}
