using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.BasisDatenzugriff;

using System;
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using System.Windows;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.PatientengruppeFreiWaehlbar;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Shared;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar.Element
{
	/// <summary>
	/// Elementliste der Patientengruppe.
	/// </summary>
	[System.Runtime.Serialization.CollectionDataContract(Name = "optionenPatientengruppeElement", Namespace = "")]
    [System.Runtime.Serialization.KnownType(typeof(PatientengruppeElementAuswahl))]
    [System.Runtime.Serialization.KnownType(typeof(PatientengruppeElementAuswahlBereich))]
    [System.Runtime.Serialization.KnownType(typeof(PatientengruppeElementBereich))]
    [System.Runtime.Serialization.KnownType(typeof(PatientengruppeElementCheckBox))]
    [System.Runtime.Serialization.KnownType(typeof(PatientengruppeElementDatumInt))]
    [System.Runtime.Serialization.KnownType(typeof(PatientengruppeElementGruppierung))]
    [System.Runtime.Serialization.KnownType(typeof(PatientengruppeElementOrt))]
    [System.Runtime.Serialization.KnownType(typeof(PatientengruppeElementText))]
    [System.Runtime.Serialization.KnownType(typeof(PatientengruppeElementICDDiagnosen))]
    [System.Runtime.Serialization.KnownType(typeof(PatientengruppeElementWeiteresFeld))]
    [System.Runtime.Serialization.KnownType(typeof(PatientengruppeElementZeitraum))]
    public class PatientengruppeElementListe : List<PatientengruppeElementBasis>
	{
		/// <summary>
		/// Setzt alle Elemente auf aktiv.
		/// </summary>
		public void setzeAlleElementeAufAktiv()
		{
			// Every element type loaded from the file must be listed as KnownType, or
			// DataContractSerializer cannot read it.
			foreach (PatientengruppeElementBasis patGrpElement in this)
				patGrpElement.elementAktiviert = true;
		}

        /// <summary>
        /// Bearbeitet die Liste nach dem Laden.
        /// </summary>
        ///<param name="seite">Ausgewählte Seite für die Bearbeitung der Liste b.z.w. für die Suche</param>
        public void bearbeiteListeNachLaden(PatientengruppeSeite seite)
		{
			// Requires the application property for the SWEET flag to be set as a bool; the
			// unboxing cast throws otherwise.
			Land landErfassung = Diction.ladeDaten(false).landEinrichtungFaul.holeLand();

			if ((bool)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.istSWEETZentrum])
			{				
				// Entferne die Feld die im SweetModus nicht angezeigt werden sollen.
                RemoveAll(x => x.feldNichtSweet);				
			}
			// Runs after the SWEET filter, so removed elements are never processed.
			foreach (PatientengruppeElementBasis patGrp in this)
				patGrp.bearbeiteElementNachLaden(seite, landErfassung.bezeichnungKurz);
		}

		/// <summary>
		/// Sortiert die Liste nach Einträgen ohne Abfragefeld, damit diese hinter bereichsdefinierten Elementen liegen.
		/// </summary>
		/// <returns>Neue Elementliste</returns>
		public PatientengruppeElementListe sortiereEintraegeOhneAbfragefeldNachHinten()
		{
			// Neue Liste anlegen, in die die Einträge eingefügt werden sollen.
			PatientengruppeElementListe gruppenNeu = new PatientengruppeElementListe();
			// Alle Einträge holen.
			List<PatientengruppeElementBasis> erg = this.ToList();
			// Alle Einträge, die ohne Abfragefeld definiert sind wählen
			IEnumerable<PatientengruppeElementBasis> patientengruppeElementeRest =
						 this.Where(
								 x => string.IsNullOrEmpty(
												x.abfrageFeld
												+ x.abfrageFeld2));
			// Keeps relative order in both groups. Example: [A(field), B(none), C(field)] becomes
			// [A, C, B]. An element counts as having no query field only when abfrageFeld and
			// abfrageFeld2 are both empty.
			erg = erg.Except(patientengruppeElementeRest).ToList();
			erg.AddRange(patientengruppeElementeRest);
			gruppenNeu.AddRange(erg);
			return gruppenNeu;
		}

		/// <summary>
		/// Baut die Suchoptionen aus dem Arbeitsspeicher zusammen.
		/// Der Schlüssel wird separiert übermittelt, die einzelnen Elemente sind von einander getrennt.
		/// </summary>
		/// <returns>Zeichenkette mit den Suchoptionen</returns>
		public string kombiniereSuchOptionen()
		{
			// The time-range criterion is used only when no active element contributes a
			// condition.
			string suche = erstelleSuchOptionen();
			if (suche.Equals(string.Empty))
				suche = erstelleSuchOptionZeitraum();
			return suche;
		}

		/// <summary>
		/// Erstellt die Suchoption der jeweiligen Patientengruppenelemente zu einem String.
		/// </summary>
		/// <returns>Zeichenkette mit den Suchoptionen</returns>
		private string erstelleSuchOptionen()
		{
			// Only active elements with a non-empty condition contribute. Example: conditions a
			// and b give "a§b"; none gives an empty string.
			string suche = "";
			this.Where(x => x.elementAktiviert).ToList().ForEach(z =>
			{
				string bedingung = z.erstelleSuchParameter();
				if (!string.IsNullOrEmpty(bedingung))
					// Einzelne Patientengruppenelemente werden durch "§" getrennt.
					suche += bedingung + "§";
			});
			if (suche.Length > 0) // Entferne letztes Trennzeichen
				suche = suche.Remove(suche.Length - 1, 1);
			return suche;
		}

		/// <summary>
		/// Erstellt die Suchoption für den Zeitraum, wenn kein weiteres Patientengruppenelement eine Suchoption liefert.
		/// </summary>
		/// <returns>Zeichenkette mit den Suchoptionen</returns>
		private string erstelleSuchOptionZeitraum()
		{
			// Exact type match, so subclasses of PatientengruppeElementZeitraum are not found.
			// Only the first active one is used.
			PatientengruppeElementZeitraum elementZeitraum = this.Where(x => x.elementAktiviert)
												.Where(x => x.GetType() == typeof(PatientengruppeElementZeitraum))
												.Cast<PatientengruppeElementZeitraum>()
												.FirstOrDefault();
			if (elementZeitraum == null)
				return string.Empty;
			string suche = elementZeitraum.erstelleKriteriumSucheZeitraum();
			return suche;
		}

		/// <summary>
		/// Baut die zu suchenden Felder aus dem Arbeitsspeicher zusammen.
		/// </summary>
		/// <returns>Zeichenkette mit den zu suchenden Feldern</returns>
		public string kombiniereSuchFelder()
		{
			// Only abfrageFeld is listed, not abfrageFeld2. Example: "feld1,feld2".
			string felder = "";
			this.Where(y => y.elementAktiviert).ToList().ForEach(z =>
					{
						if (!string.IsNullOrEmpty(z.abfrageFeld))
						{
							// Einzelne zu suchende Felder an der Stelle des Schlüssels werden durch "," getrennt.
							felder += z.abfrageFeld + ",";
						}
					});

			if (felder.Length > 0)
				// Entferne letztes Trennzeichen
				felder = felder.Remove(felder.Length - 1, 1);

			return felder;
		}

		/// <summary>
		/// Baut die benötigten Funktionen für eine vorhandene Suche.
		/// </summary>
		/// <returns>Funktionsnamen für die Suche</returns>
		public string kombinierePraeFunktionen()
		{
			// The trailing "|" is kept and empty entries still get a slot, so each position
			// matches an active element. Example: "f1||" for two elements where the second has
			// none.
			string funktionen = "";
			this.Where(y => y.elementAktiviert).ToList().ForEach(z =>
			{
				// Einzelne Funktionen an der Stelle des Schlüssels werden durch "|" getrennt.
				funktionen += z.erstellePraeFunktionen() + "|";
			});
			return funktionen;
		}

		/// <summary>
		/// Baut die benötigten Funktionen für dei Auswertung auf.
		/// </summary>
		/// <returns>Funktionsnamen für die Auswertung der Ergebnismenge</returns>
		public string kombinierePostFunktionen()
		{
			string funktionen = "";
			this.Where(y => y.elementAktiviert).ToList().ForEach(z =>
			{
				// Einzelne Funktionen an der Stelle des Schlüssels werden durch "|" getrennt.
				funktionen += z.funktionPost + "|";
			});
			return funktionen;
		}

		/// <summary>
		/// Holt den vom Zeitraum ausgeschlossenen / gesperrten Zeitraum.
		/// </summary>
		public string ermittleZeitraumAusschluss()
		{
			// Erstelle die Suchoptionen für ein Element, welches vom Ergebniszeitraum ausgesperrt werden.
			PatientengruppeElementZeitraum elementZeitraum = this
					.Where(x => x.elementAktiviert)
					.Where(x => x.GetType() == typeof(PatientengruppeElementZeitraum))
					.Cast<PatientengruppeElementZeitraum>()
					.FirstOrDefault();
			if (elementZeitraum != null)
				return elementZeitraum.sucheZeitraumAusgeschlossen();
			return string.Empty;
		}

		/// <summary>
		/// Prüft ob in allen Einträgen die Inhalte okay sind.
		/// </summary>
		/// <returns>true = Daten okay, false = keine Daten</returns>
		public bool inhalteOkay()
		{
			bool ergebnis = true;
			// Checks all elements, including inactive ones, and stops at the first failure. An
			// empty list counts as okay.
			foreach (PatientengruppeElementBasis patElementEintrag in this.ToList())
			{
				if (!patElementEintrag.inhaltAbfrageOkay())
				{
					ergebnis = false;
					break;
				}
			}
			return ergebnis;
		}

        public bool PruefeElementVorhanden(PatientengruppeElementBasis element)
        {
            // Matching is by schluessel, not by reference.
            return this.Where(x => x.schluessel == element.schluessel).Count() > 0;
        }

        public void EntferneElement(PatientengruppeElementBasis element)
        {
            // Removes every element with the same schluessel, not just one.
            RemoveAll(x => x.schluessel == element.schluessel);
        }

        /// <summary>
        /// Fetches the country again on each call and passes it to every element, active or not.
        /// </summary>
        public void BearbeiteListeFuerSuche()
        {
            Land landErfassung = Diction.ladeDaten(false).landEinrichtungFaul.holeLand();
            foreach (PatientengruppeElementBasis patGrp in this)
                patGrp.SetzeBezeichnungErgebnis(landErfassung);
        }

    }
}
