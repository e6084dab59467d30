/*
 * Builds a criterion from a comparison option plus a second choice from listeAuswahlOption, which
 * holds questionnaire ratings or language-file entries depending on gruppeAuswahl. For a rating,
 * the numbers come from its point range instead of the typed text. Otherwise the typed value is
 * normalised as in the range element and put into the comparison template. bearbeitungNachLaden
 * fills both lists and preselects an entry, and leereFelder restores that preselection.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Neuropathie;
using QuaroVio.Daten.AuswahlOptionen.Klassen.PatientengruppeFreiWaehlbar;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Shared;
using System;
using System.Windows.Controls;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element
{
	/// <summary>
	/// Stellt eine Eingabe für eine Zeichenkette sowie eine Auswahlliste zur Verfügung, welche den Suchvergleich bestimmt.
	/// Es wird eine weitere Eingabe für eine Zeichenkette sowie eine Auswahlliste als Unterauswahl bereitgestellt.
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name = "PatientengruppeElementGruppierung", Namespace = "")]
	public class PatientengruppeElementGruppierung : PatientengruppeElementAuswahlBasis
	{
		/// <summary>
		/// Erstellt die Suchbedingung für das Element.
		/// </summary>
		/// <returns>Suchbedingung als Zeichenkette.</returns>
		protected override string erstelleKriteriumSuche()
		{			
			string eingabe = kriteriumSucheText;
			string defaultEingabe2 = string.Empty;
			// When a rating is selected, kriteriumSucheText is ignored entirely.
			FragebogenBewertung fragebogenBewertung = gewaehlteAuswahlOption as FragebogenBewertung;
			if (fragebogenBewertung != null)
			{
				// The comparison label picks the bound. With PunkteVon 3 and PunkteBis 7, "=" puts
				// 3 into §eingabe§ and 7 into §eingabe2§, "<=" gives 7 and ">=" gives 3. Any other
				// label keeps the typed text.
				switch(gewaehlteOption.bezeichnungLang)
				{
					case "=":
						eingabe = fragebogenBewertung.PunkteVon.ToString();
						defaultEingabe2 = fragebogenBewertung.PunkteBis.ToString();
						break;
					case "<=":
						eingabe = fragebogenBewertung.PunkteBis.ToString();
						break;
					case ">=":
						eingabe = fragebogenBewertung.PunkteVon.ToString();
						break;
				}
			}
			else if (feldNumerisch)
			{				
				double kriteriumZahl;
				if (Double.TryParse(kriteriumSucheText, System.Globalization.NumberStyles.AllowDecimalPoint,
						System.Globalization.CultureInfo.CurrentCulture, out kriteriumZahl))
					eingabe = kriteriumZahl.ToString(new System.Globalization.CultureInfo("en-GB"));
			}
			else if (zeichenkettenKonvertierung)
				eingabe = QuaroVio.Allgemein.Funktionen.Zeichenketten.Kodierung.EncodeNonAsciiCharacters(eingabe);			
			string kriterium = gewaehlteOption.bedingungAuswahl;
			kriterium = kriterium.Replace("§feld§", abfrageFeld);
			kriterium = kriterium.Replace("§eingabe§", eingabe);
			// §eingabe2§ is emptied in every case except a rating combined with "=".
			kriterium = kriterium.Replace("§eingabe2§", defaultEingabe2);
			if (!string.IsNullOrEmpty(pruefungLeer))
				kriterium += " and " + pruefungLeer;
			return kriterium;
		}

		protected override bool istInhaltOkay()
		{
			// The element is valid as soon as a sub-option is selected; the typed text is not
			// checked.
			bool ergebnis = true;
			if (gewaehlteAuswahlOption == null)
				ergebnis = false;
			return ergebnis;
		}

		protected override string erstelleTextFuerAnzeige()
		{
			return AuswahlOption.holeAuswahlOptionLang(gewaehlteOption) + " "
					+ AuswahlOption.holeAuswahlOptionLang(gewaehlteAuswahlOption)
					+ (string.IsNullOrEmpty(einheit) ? string.Empty : " " + einheit);
		}

		protected override void bearbeitungNachLaden()
		{
			listeOptionen = PatientengruppeAuswahlOption.ladeOptionen(gruppeOptionen);
			// Only this group name loads questionnaire ratings, filtered by FilterListe. Any other
			// name is read as a language-file key for the options.
			if (gruppeAuswahl == "pfdNeuropathieFragebogenBewertung")
				listeAuswahlOption = FragebogenBewertungListe.WandleListeUm(FragebogenBewertung.ladeListe(this.FilterListe));
			else
				listeAuswahlOption = AuswahlOption.ladeAuswahl(QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(gruppeAuswahl));
			// Any non-null sortierungListe, whatever its value, sorts the options by
			// bezeichnungLang with a culture-sensitive compare.
			if (sortierungListe != null)
				listeAuswahlOption.Sort((x, y) => x.bezeichnungLang.CompareTo(y.bezeichnungLang));
			// Preselects whatever ladeAuswahlOptionReihenfolge(1) returns. If that is an option, a
			// fresh element already passes istInhaltOkay.
			if (listeAuswahlOption != null)
				gewaehlteAuswahlOption = listeAuswahlOption.ladeAuswahlOptionReihenfolge(1);
			// Pfadanzeige defaults to the property name bezeichnungLang.
			if (string.IsNullOrEmpty(Pfadanzeige))
				Pfadanzeige = "bezeichnungLang";
		}

		protected override void leereFelder()
		{
			base.leereFelder();
			// Reapplies the preselection after the base class has cleared the fields.
			gewaehlteAuswahlOption = listeAuswahlOption.ladeAuswahlOptionReihenfolge(1);
		}

	}
}
