/*
 * Free-text criterion with two ways to build a query. erstelleKriteriumSuche fills §feld§ and
 * §eingabe§ of abfrageBedingung, while erstelleSqlAbfrageSuche puts the quote-escaped input into
 * abfrage only when no abfrageBedingung is set. Either path encodes non-ASCII characters when
 * zeichenkettenKonvertierung is set.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element
{
	/// <summary>
	/// Stellt eine Eingabe für eine Zeichenkette sowie eine Auswahlliste zur Verfügung, welche den Suchvergleich bestimmt.
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name = "PatientengruppeElementText", Namespace = "")]
	public class PatientengruppeElementText : PatientengruppeElementBasis
	{		
		protected override string erstelleKriteriumSuche()
		{
			string abfrageString = string.Empty;
			// Without abfrageBedingung, this path returns an empty condition.
			if (!string.IsNullOrEmpty(abfrageBedingung))
			{				
				abfrageString = abfrageBedingung;
				abfrageString = abfrageString.Replace("§feld§", abfrageFeld);
				abfrageString = abfrageString.Replace("§eingabe§", kriteriumSucheText);
				// Encoding runs on the whole filled condition, so the field name and template text
				// are encoded as well as the input.
				if (zeichenkettenKonvertierung)
					abfrageString = QuaroVio.Allgemein.Funktionen.Zeichenketten.Kodierung.EncodeNonAsciiCharacters(abfrageString);
			}
			return abfrageString;
		}

		protected override string erstelleSqlAbfrageSuche()
		{
			if (string.IsNullOrEmpty(abfrageBedingung))
			{
				// FoxPro has no doubled quote inside '...': a quote ends the literal and is joined in as "'".
				string eingabe = (kriteriumSucheText ?? string.Empty).Replace("'", "' + \"'\" + '");
				if (zeichenkettenKonvertierung)
					eingabe = QuaroVio.Allgemein.Funktionen.Zeichenketten.Kodierung.EncodeNonAsciiCharacters(eingabe);
				// An input of O'Neil becomes O' + "'" + 'Neil, so a template that wraps §eingabe§
				// in single quotes joins three literals.
				return abfrage.Replace("§eingabe§", eingabe);
			}
			// When abfrageBedingung is set, abfrage is returned untouched, placeholders included.
			return abfrage;
		}

		protected override bool istInhaltOkay()
		{
			bool ergebnis = false;
			if (!string.IsNullOrEmpty(kriteriumSucheText))
				ergebnis = true;
			return ergebnis;
		}

		protected override string erstelleTextFuerAnzeige()
		{
			return kriteriumSucheText;
		}

		protected override void bearbeitungNachLaden()
		{
		}
	}
}
