/*
 * Builds a search condition for a place-name filter from up to two inputs by filling inherited
 * template strings with their field and input values, joining both parts with "and". It also
 * reports whether any input was given and produces the display text.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using System;
using System.Windows.Controls;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element
{
	/// <summary>
	/// Stellt eine Eingabe für eine Ortsbezeichnung zur Verfügung.
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name = "PatientengruppeElementOrt", Namespace = "")]
	public class PatientengruppeElementOrt : PatientengruppeElementBasis
	{
		/// <summary>
		/// Erstellt die Suchbedingung für das Element.
		/// </summary>
		/// <returns>Suchbedingung als Zeichenkette.</returns>
		protected override string erstelleKriteriumSuche()
		{
			string kriterium = string.Empty;
			// The first template is used only when the first input is non-empty; its §feld§ and
			// §eingabe§ placeholders are replaced.
			if ((kriteriumSucheText != null) && (!kriteriumSucheText.Equals("")))
			{
				kriterium = abfrageBedingung;
				kriterium = kriterium.Replace("§feld§", abfrageFeld);
				kriterium = kriterium.Replace("§eingabe§", kriteriumSucheText);
			}
			if ((kriteriumSucheText2 != null) && (!kriteriumSucheText2.Equals("")))
			{
				// " and " is inserted only if a first part exists, so two inputs give "A and B"
				// and only the second gives "B".
				kriterium = kriterium + (kriterium.Equals("") ? "" : " and ") + abfrageBedingung2;
				kriterium = kriterium.Replace("§feld§", abfrageFeld2);
				kriterium = kriterium.Replace("§eingabe§", kriteriumSucheText2);
			}
			// Non-ASCII encoding is applied once, to the whole joined condition.
			if (zeichenkettenKonvertierung)
				kriterium = QuaroVio.Allgemein.Funktionen.Zeichenketten.Kodierung.EncodeNonAsciiCharacters(kriterium);
			return kriterium;
		}

		protected override bool istInhaltOkay()
		{
			bool ergebnis = false;
			// The element counts as filled when either input is non-null and non-empty.
			if (((kriteriumSucheText != null) && (!kriteriumSucheText.Equals("")))
					|| ((kriteriumSucheText2 != null) && (!kriteriumSucheText2.Equals(""))))
				ergebnis = true;
			return ergebnis;
		}

		protected override string erstelleTextFuerAnzeige()
		{
			// A null input concatenates as empty, so only a second input "X" yields " X".
			return kriteriumSucheText + " " + kriteriumSucheText2;
		}

		protected override void bearbeitungNachLaden()
		{
		}
	}
}
