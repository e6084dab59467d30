using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.ICD;
using System;
using System.Windows.Controls;
using System.Windows.Markup;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element
{
	/// <summary>
	/// Stellt eine Eingabe für eine Zeichenkette sowie eine Auswahlliste zur Verfügung, welche den Suchvergleich bestimmt.
	/// Es wird eine weitere Eingabe für eine Zeichenkette sowie eine Auswahlliste als Unterauswahl bereitgestellt.
	/// </summary>
	[System.Runtime.Serialization.DataContract(Name = "PatientengruppeElementICDDiagnosen", Namespace = "")]
	public class PatientengruppeElementICDDiagnosen : PatientengruppeElementText
	{
		/// <summary>
		/// Holt oder setzt die Dateninformation zur selektiven ICD Textbox.
		/// </summary>
		///<value>ICD10 Dateninformation für die selektive ICD Textbox.</value>
		private ICD10 _icd10;
		/// <summary>
		/// Set by setzeSuchkriterium; holeWertICD10Objekt reads it.
		/// </summary>
		public ICD10 ICD10
		{
			get { return _icd10; }
			set { _icd10 = value; }
		}

		/// <summary>
		/// Ermittelt den ICD Code (nur das Objekt enthält den vom Benutzer vorgesetellten Wert);
		/// </summary>
		/// <returns>Wert des ICD Schluessels</returns>
		private string ermittleICDCode()
		{
			// The object's key is used only while the search text still matches it. Otherwise the
			// key is taken from the text.
			if (string.IsNullOrEmpty(kriteriumSucheText))
				return string.Empty;
			string icdCode = string.Empty;
			if (ICD10 != null)
				icdCode = holeWertICD10Objekt(ICD10.schluesselICD);
			if (string.IsNullOrEmpty(icdCode))
				icdCode = RegulaereAusdruecke.ErmittleICDSchluessel(kriteriumSucheText);
			return icdCode;
		}

		/// <summary>
		/// Ermittelt die ICD Beschreibung (nur das Objekt enthält den vom Benutzer vorgesetellten Wert);
		/// </summary>
		/// <returns>Wert der ICD Beschreibung</returns>
		private string ermittleICDBeschreibung(string icdSchluessel)
		{
			// Without a key, the whole search text serves as the description.
			if (string.IsNullOrEmpty(kriteriumSucheText))
				return string.Empty;
			if (string.IsNullOrEmpty(icdSchluessel))
				return kriteriumSucheText;
			string icdBeschreibung = string.Empty;
			if (ICD10 != null)
				icdBeschreibung = holeWertICD10Objekt(ICD10.diagnose);
			if (string.IsNullOrEmpty(icdBeschreibung))
				icdBeschreibung = RegulaereAusdruecke.ErmittleICDBeschreibung(kriteriumSucheText, icdSchluessel);
			return icdBeschreibung;
		}

		/// <summary>
		/// Ermittelt den Objektwert für eine Abfrage.
		/// </summary>
		/// <returns>Wert für des ICD-Wertes</returns>
		private string holeWertICD10Objekt(string wertICD)
		{
			// Returns the object value only if the text equals the object's display text or
			// contains the value. Otherwise it returns empty, so the caller falls back to parsing
			// the text.
			string wertObjekt = string.Empty;
			if (ICD10 != null)
			{
				if (kriteriumSucheText == ICD10.AnzeigeICDDiagnoseFreitext)
					wertObjekt = wertICD;
				else if (kriteriumSucheText.Contains(wertICD))
					wertObjekt = wertICD;
			}
			return wertObjekt;
		}

		/// <summary>
		/// Erstellt die ICD Diagnosen Abfrage für einen bestimmten Wert.
		/// </summary>
		/// <returns>Teil der Schnellsuche beim ICD Element</returns>
		private string erstelleAbfrageICDDiagnosen(string icdWert, string bezFeld)
		{
			// Builds a FoxPro substring test, e.g. "E11" with icdcode gives 'E11' $ icdcode. Empty
			// input yields an empty string so the caller can drop the part.
			string anfrageICD = string.Empty;
			// FoxPro has no doubled quote inside '...': a quote ends the literal and is joined in as "'".
			if (!string.IsNullOrEmpty(icdWert))
				anfrageICD = "'" + icdWert.Replace("'", "' + \"'\" + '") + "' $ " + bezFeld;
			return anfrageICD;
		}

		/// <summary>
		/// Erstellt die ICD Diagnosen Abfrage .
		/// </summary>
		/// <returns>Teil der Schnellsuche beim ICD Element</returns>
		private string erstelleAbfrageICD(string icdAbfrageCode, string icdAbfrageText)
		{
			// Example: ('E11' $ icdcode OR 'Diabetes' $ icdbeschr) with a trailing space. That
			// space is required because erstelleAbfragePraeFunktion appends "AND " directly.
			string anfrageICD = string.Empty;
			if (!string.IsNullOrEmpty(icdAbfrageCode))
				anfrageICD = icdAbfrageCode;
			if (!string.IsNullOrEmpty(icdAbfrageText))
			{
				if (!string.IsNullOrEmpty(anfrageICD))
					anfrageICD += " OR ";
				anfrageICD += icdAbfrageText;
			}
			if (!string.IsNullOrEmpty(anfrageICD))
				anfrageICD = "(" + anfrageICD + ") ";
			return anfrageICD;
		}

		/// <summary>
		/// Erstellt die ICD Diagnosen Abfrage .
		/// </summary>
		/// <returns>Teil der Schnellsuche beim ICD Element</returns>
		private string erstelleICDAbfrage(string feldSchluessel, string feldBeschreibung)
		{
			string icdCode = ermittleICDCode();
			string icdAbfrageCode = erstelleAbfrageICDDiagnosen(icdCode, feldSchluessel);
			string icdDiagnose = ermittleICDBeschreibung(icdCode);
			string icdAbfrageText = erstelleAbfrageICDDiagnosen(icdDiagnose, feldBeschreibung);
			return erstelleAbfrageICD(icdAbfrageCode, icdAbfrageText);
		}

		/// <summary>
		/// Erstellt Schnellsuchabfragen für die Funktion.
		/// </summary>
		/// <returns>Teil der Schnellsuche beim ICD Element</returns>
		private string erstelleAbfragePraeFunktion()
		{
			// An empty ICD part adds no "AND ", so the placeholder is removed without leaving a
			// dangling operator.
			string icdDiagnose = erstelleICDAbfrage("icdcode", "icdbeschr");
			if (!string.IsNullOrEmpty(icdDiagnose))
				icdDiagnose += "AND ";
			return icdDiagnose;
		}

		/// <summary>
		/// Erstellt Schnellsuchabfragen für die Funktion.
		/// </summary>
		/// <returns>Suchteil für den Element</returns>
		private string erstelleSQLAbfrageICD(string feld)
		{
			// The key and the description are searched in the same column here.
			string icdDiagnose = erstelleICDAbfrage(feld, feld);
			// ".T." is the FoxPro true literal, so an empty ICD input matches every row instead of
			// leaving the placeholder empty.
			if (string.IsNullOrEmpty(icdDiagnose))
				icdDiagnose = ".T.";
			return icdDiagnose;
		}

		/// <summary>
		/// Erstellt Suchabfrage für eine vorgeschaltete Funktion fuer die Suche.
		/// </summary>
		protected override string bearbeitePraeFunktion()
		{
			string icdDiagnose = erstelleAbfragePraeFunktion();
			string praeentFunktion = funktionPrae;
			if (!string.IsNullOrEmpty(funktionPrae))
				praeentFunktion = funktionPrae.Replace("§kriteriumprae§", icdDiagnose);
			return praeentFunktion;
		}

		/// <summary>
		/// Erstellt Suchabfrage im dBase-Format.
		/// </summary>
		/// <returns>Erstelleter Suchausdruck</returns>
		protected override string erstelleKriteriumSuche()
		{
			string icdDiagnose = string.Empty;
			if (!string.IsNullOrEmpty(abfrageBedingung))
			{
				icdDiagnose = abfrageBedingung;
				icdDiagnose = icdDiagnose.Replace("§feld§", abfrageFeld);
				icdDiagnose = icdDiagnose.Replace("§eingabe§", kriteriumSucheText);
				// Encoding runs over the whole substituted condition, not only the input.
				if (zeichenkettenKonvertierung)
					icdDiagnose = QuaroVio.Allgemein.Funktionen.Zeichenketten.Kodierung.EncodeNonAsciiCharacters(icdDiagnose);
			}
			return icdDiagnose;
		}

		/// <summary>
		/// Erstellt Suchabfrage im SQL-Format.
		/// </summary>
		/// <returns>Erstelleter Suchausdruck</returns>
		protected override string erstelleSqlAbfrageSuche()
		{
			string suche = abfrage;
			// Substitution happens only when no abfrageBedingung is set; otherwise abfrage is
			// returned unchanged.
			if (string.IsNullOrEmpty(abfrageBedingung))
			{
				string eingabeSelektion = kriteriumSucheText == null ? null : kriteriumSucheText.Replace("'", "' + \"'\" + '");
				if (zeichenkettenKonvertierung)
					eingabeSelektion = QuaroVio.Allgemein.Funktionen.Zeichenketten.Kodierung.EncodeNonAsciiCharacters(eingabeSelektion);
				suche = suche.Replace("§eingabe§", eingabeSelektion);
				suche = suche.Replace("§abfrageICDchron§", erstelleSQLAbfrageICD("diagchron.chronkrank"));
				suche = suche.Replace("§abfrageICDakut§", erstelleSQLAbfrageICD("diagakut.akut_krank"));
			}
			return suche;
		}

		/// <summary>
		/// Überschreibt den Suchparameter (Bindung des Werts zum Objekt).
		/// </summary>
		///<param name="kriterium">Objekt mit der entsprechenden Information</param>
		public override void setzeSuchkriterium(object kriterium)
		{
			// Arguments that are not ICD10 are ignored. The text is set to the display text so the
			// equality check in holeWertICD10Objekt matches.
			ICD10 icd10 = kriterium as ICD10;
			if (icd10 != null)
			{
				this.ICD10 = icd10;
				this.kriteriumSucheText = icd10.AnzeigeICDDiagnoseFreitext;
			}
		}
	}
}
