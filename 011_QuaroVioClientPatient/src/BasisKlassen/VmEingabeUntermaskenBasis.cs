using System;
using QuaroVio.Client.Patient.ViewModels;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using Microsoft.Win32;
using System.IO;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Auswahllisten;
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Client.Patient.BasisKlassen
{
    /// <summary>
    /// Abstrakte Basisklasse, von der ich alle Formularklassen ableiten können (für jedes Formular gibt es objektorientiert gesehen eine Klasse)
    /// </summary>
    public abstract class VmEingabeUntermaskenBasis : VmEingabePatientendatenBasis
    {
        /// <summary>
        /// Liste die die Verlaufsdaten für die Übernahme in dieses Formular enthält
        /// </summary>
        private TerminListe _lstDatenUebernahme;

        /// <summary>
        /// Der gerade ausgewählte Datensatz aus der Verlaufsliste zur Übernahme in dieses Formular
        /// </summary>
        private BasisUntersuchungsdatenPatient _AusgewaehlterDatensatzUebernahme;

        private TerminListe _lstTermineUntermaske;

        /// <summary>
        /// Liste, die die Verlaufsdaten für das GUI liefert.
        /// </summary>
        public TerminListe lstDatenUebernahme
        {
            get
            {
                return _lstDatenUebernahme;
            }

            set
            {
                _lstDatenUebernahme = value;
                HinweisEigenschaftGeaendert("lstDatenUebernahme");
            }
        }

        /// <summary>
        /// gibt an, welches Dokument ausgewählt ist.
        /// </summary>
        protected BasisUntersuchungsdatenPatient _ausgewaehlterDatensatzUebernahme
        {
            get
            {
                return _AusgewaehlterDatensatzUebernahme;
            }

            set
            {
                _AusgewaehlterDatensatzUebernahme = value;
            }
        }

        /// <summary>
        /// nur die Termine - ohne Kalkulationen etc., welche statt findet = Auswahl!
        /// </summary>
        public TerminListe lstTermineUntermaske
        {
            get
            {
                return _lstTermineUntermaske;
            }

            set
            {
                _lstTermineUntermaske = value;
            }
        }

        /// <summary>
        /// Übernimmt die Werte einer früheren Untersuchung in diese Untermaske; Untermasken mit Übernahme überschreiben dies.
        /// </summary>
        protected virtual void uebernehmeUntersuchung()
        {
        }

        /// <summary>
        /// Lädt Liste zur Auswahl von Übernahmen für alle Untersuchungsmasken für alle Untersuchungen (Verlaufs- und Terminl. bzw. ohne Verlaufsdatum)
        /// </summary>
        /// <param name="vmDatenblatt">Datenblattviewmodel</param>
        /// <param name="typUntermaske">Typ der Untermaske, für welche Übernahmen geladen werden sollen</param>
        /// <param name="patNum">PatNum</param>
        /// <returns>TerminListe für Übernahmen.</returns>
        protected TerminListe ladeTerminListeAllerUntersuchungen(VmDatenblatt vmDatenblatt, Type typUntermaske, int patNum)
        {
            // Despite its name, blutzuckerListe holds the entries of whatever typUntermaske is
            // passed.
            BasisUntersuchungsdatenPatientListe blutzuckerListe = vmDatenblatt.lstDatenUntermasken.filtereDatentyp(typUntermaske);
            VerlaufListe verlaufsdaten = vmDatenblatt.lstDatenVerlauf;
            TerminListe terminliste = BasisUntersuchungsdatenPatient._handlerLadeDatenUebernahme(patNum);

            foreach (Termin termin in terminliste)
            {
                // Appointments are matched to Verlauf entries by their original date; where the
                // Verlauf date was edited since, the appointment shows the edited date.
                Verlauf verlauf = verlaufsdaten.holeVerlaufOriginal(termin.datumOriginal);
                if (verlauf != null)
                {
                    if (verlauf.untersuchungsdatum != verlauf.datumOriginal)//korrigiere Datum 
                    {
                        termin.untersuchungsDatum = verlauf.untersuchungsdatum;
                    }
                }

            }
            
            // Sub-form data is appended after the date correction, so its dates are not corrected
            // by the loop above.
            foreach (BasisUntersuchungsdatenPatient datum in blutzuckerListe)
            {
                if (datum.datenGeladen)//Sonst fügt Termin mit DateTime.MinValue hinzu (falls mal untersuchungsdatum in Untermaske geändert wird)!
                {
                    terminliste.fuegeHinzuOriginal(datum);
                }
            }
            return terminliste;
        }

		private RelayCommand _kommandoHinweisCGMS;
		/// <summary>
		/// Created lazily on first access and reused afterwards.
		/// </summary>
		public RelayCommand kommandoHinweisCGMS
		{
			get
			{
				if (_kommandoHinweisCGMS == null)
				{
					_kommandoHinweisCGMS = new RelayCommand(rufeHinweisCGMSAuf);
				}
				return _kommandoHinweisCGMS;
			}
		}

		private void rufeHinweisCGMSAuf()
		{
			string bezVerzeichnis = Path.Combine(Konfiguration.ladeEinstellung("DirectoryPath"), @"Unterlagen\");
			// The file name pattern holds a placeholder that is resolved to the user's language
			// setting; the resulting name is combined with the documents directory under
			// DirectoryPath.
			string bezAnleitung = SprachAbhaengigeFunktionen.holeNameDateiSprachabhaengig(BenutzerKonfiguration.LadeSpracheinstellung(), bezVerzeichnis, "anleitung_cgms-#<?>#.xps");

			new AufrufAnzeigeHilfe().RufeAnzeigeHilfeAuf(Path.Combine(bezVerzeichnis, bezAnleitung));
		}
	}
}
