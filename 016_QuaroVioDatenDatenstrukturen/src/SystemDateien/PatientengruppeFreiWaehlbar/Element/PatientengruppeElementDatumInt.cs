/*
 * Builds a date-range criterion. Both typed bounds are parsed, formatted by
 * Umrechner.holeDatumFormatDeutsch, and put into §eingabe§ and §eingabe2§ of abfrageBedingung once
 * §feld§ has been filled.
 */
using QuaroVio.Allgemein.Funktionen;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element
{
	/// <summary>
	/// Stellt eine Eingabe für einen Datumsbereich zur Verfügung, welche den Suchvergleich bestimmt.
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name = "PatientengruppeElementDatumInt", Namespace = "")]
	public class PatientengruppeElementDatumInt : PatientengruppeElementBasis
	{
		/// <summary>
		/// Erstellt die Suchbedingung für das Element.
		/// </summary>
		/// <returns>Suchbedingung als Zeichenkette.</returns>
		protected override string erstelleKriteriumSuche()
		{
			string kriterium = abfrageBedingung.Replace("§feld§", abfrageFeld);
			kriterium = kriterium.Replace("§eingabe§", erstelleTextDatumFormatiert(kriteriumSucheText));
			kriterium = kriterium.Replace("§eingabe2§", erstelleTextDatumFormatiert(kriteriumSucheText2));
			return kriterium;
		}

		protected override bool istInhaltOkay()
		{
			bool ergebnis = false;
			// One filled bound is enough to pass. The other bound then enters the query as the
			// formatted DateTime.MinValue.
			if (((kriteriumSucheText != null) && (!kriteriumSucheText.Equals("")))
					|| ((kriteriumSucheText2 != null) && (!kriteriumSucheText2.Equals(""))))
				ergebnis = true;
			return ergebnis;
		}

		protected override string erstelleTextFuerAnzeige()
		{
			// Both bounds are shown as typed, so a missing bound leaves a dangling " - ".
			return kriteriumSucheText + " - " + kriteriumSucheText2;
		}

		protected override void bearbeitungNachLaden()
		{
		}

		private string erstelleTextDatumFormatiert(string textSuche)
		{
			string datumErgebnis = string.Empty;
			DateTime datum;
			// DateTime.TryParse uses the current culture. Empty, null or unreadable text falls
			// back to DateTime.MinValue, so the placeholder is never left blank.
			if (DateTime.TryParse(textSuche, out datum))
				datumErgebnis = Umrechner.holeDatumFormatDeutsch(datum);
			else
				datumErgebnis = Umrechner.holeDatumFormatDeutsch(DateTime.MinValue);
			return datumErgebnis;
		}
	}
}
