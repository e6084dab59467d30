/*
 * Builds a range criterion from a comparison chosen in listeOptionen plus a typed value. It fills
 * the chosen option's bedingungAuswahl template and adds any pruefungLeer condition.
 * bearbeitungNachLaden loads listeOptionen from gruppeOptionen and resolves the unit that the
 * display text appends.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.PatientengruppeFreiWaehlbar;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Shared;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element
{
	/// <summary>
	/// Stellt eine Eingabe für eine Zeichenkette sowie eine Auswahlliste zur Verfügung, welche den Suchvergleich bestimmt.
	/// </summary>
	[System.Runtime.Serialization.DataContract(Namespace = "", Name = "PatientengruppeElementBereich")]
	public class PatientengruppeElementBereich : PatientengruppeElementBasis
	{
		/// <summary>
		/// Holt das Abfragefeld.
		/// </summary>
		/// <returns>Name des Abfragefelds als Zeichenkette.</returns>
		private string HoleAbfragefeld()
		{
			return this.abfrageFeld;
		}

		protected override string erstelleKriteriumSuche()
		{
			string kriterium = gewaehlteOption.bedingungAuswahl;
			kriterium = kriterium.Replace("§feld§", HoleAbfragefeld());
			string eingabeBereich = kriteriumSucheText;
			if (feldNumerisch)
			{
				double kriteriumZahl;
				// The input is read in the current culture and rewritten with a point separator,
				// so under a German culture "3,5" becomes "3.5". Only a decimal point is allowed,
				// so a sign, spaces or a thousands separator make parsing fail, and the raw text
				// is then used unchanged.
				if (Double.TryParse(kriteriumSucheText, System.Globalization.NumberStyles.AllowDecimalPoint,
						System.Globalization.CultureInfo.CurrentCulture, out kriteriumZahl))
					eingabeBereich = kriteriumZahl.ToString(new System.Globalization.CultureInfo("en-GB"));
			}
			else if (zeichenkettenKonvertierung)
				eingabeBereich = QuaroVio.Allgemein.Funktionen.Zeichenketten.Kodierung.EncodeNonAsciiCharacters(eingabeBereich);
			kriterium = kriterium.Replace("§eingabe§", eingabeBereich);
			// A set pruefungLeer is always joined on with " and ", so the result reads "<filled
			// template> and <pruefungLeer>".
			if ((pruefungLeer != null) && (!pruefungLeer.Equals("")))
				kriterium += " and " + pruefungLeer;
			return kriterium;
		}

		protected override bool istInhaltOkay()
		{
			bool ergebnis = false;
			// Null or empty input is never valid, whatever the field type.
			if ((kriteriumSucheText != null) && (!kriteriumSucheText.Equals("")))
			{
				if (feldNumerisch)
				{
					double kriteriumZahl;
					// This check parses with the default number styles, unlike the formatting in
					// erstelleKriteriumSuche. A failure also records
					// validierungNumerischFehlgeschlagen, while a success leaves that flag as it
					// was.
					if (Double.TryParse(kriteriumSucheText, out kriteriumZahl))
						ergebnis = true;
					else
					{
						ergebnis = false;
						validierungNumerischFehlgeschlagen = true;
					}
				}
				else
					ergebnis = true;
			}
			return ergebnis;
		}

		protected override string erstelleTextFuerAnzeige()
		{
			return gewaehlteOption.bezeichnungLang + " " + kriteriumSucheText
					+ (((einheit != null) && (einheit.Equals(""))) ? "" : " " + einheit);
		}

		protected override void bearbeitungNachLaden()
		{
			listeOptionen = PatientengruppeAuswahlOption.ladeOptionen(gruppeOptionen);
			if ((einheitDefinition != null) && (!einheitDefinition.Equals("")))
			{
				// The unit list is read from the application-wide properties, so it has to be
				// stored there before an element with einheitDefinition is loaded.
				// holeEinheitzuDatum turns the definition into the string kept in einheit.
				EinheitendefinitionListe einheiten = (EinheitendefinitionListe)Application.Current.Properties
						[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition];
				einheit = einheiten.holeEinheitzuDatum(einheitDefinition);
			}
		}
	}
}
