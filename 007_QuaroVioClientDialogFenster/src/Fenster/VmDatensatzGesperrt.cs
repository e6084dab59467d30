using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Empfaenger;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// View-Model für das Fenster DatensatzGesperrt
    /// </summary>
    public class VmDatensatzGesperrt : VmDialogFensterBasis
    {
        /// <summary>
        /// der gesperrte Datensatz
        /// </summary>
        private QuaroVio.Daten.Datenstrukturen.BasisEingabe _datensatz;
        /// <summary>
        /// der gesperrte Datensatz
        /// </summary>
        public QuaroVio.Daten.Datenstrukturen.BasisEingabe datensatz
        {
            // Returns the locked record as set; it may be null, in which case the message stays
            // empty.
            get
            {
                return _datensatz;
            }
            // No change notification is raised, so bindings do not see a later replacement of the
            // record.
            set
            {
                _datensatz = value;

            }
        }

        /// <summary>
        /// die Meldung zur Sperrung
        /// </summary>
        private string _sperrMeldung;
        /// <summary>
        /// die Meldung zur Sperrung
        /// </summary>
        public string sperrMeldung
        {
            get { return _sperrMeldung; }
            // Raises no change notification; the message is only read correctly if set before
            // binding.
            set { _sperrMeldung = value; }
        }

        /// <summary>
        /// die Sperrung auf den Server
        /// </summary>
        private DatensatzSperrung _datensatzSperrung;
        /// <summary>
        /// die Sperrung auf den Server
        /// </summary>
        public DatensatzSperrung datensatzSperrung
        {
            get { return _datensatzSperrung; }
            // Only this property notifies the view, so a reloaded lock shows up in bindings.
            set
            {
                _datensatzSperrung = value;
                HinweisEigenschaftGeaendert("datensatzSperrung");
            }
        }

        /// <summary>
        /// ein Zeitgeber
        /// </summary>
        private System.Timers.Timer zeitgeber = new System.Timers.Timer();

        /// <summary>
        /// der Standardkonstruktor
        /// </summary>
        /// <param name="ds">der gesperrte Datensatz</param>
        /// <param name="id">die DatenID</param>
        /// <param name="tab">die Tabelle</param>
        public VmDatensatzGesperrt(QuaroVio.Daten.Datenstrukturen.BasisEingabe ds, int id, string tab)
        {
            // The record must be set before setzeMeldung runs, because the message text depends on
            // its type.
            datensatz = ds;
            // Loads the lock for the given id and table.
            datensatzSperrung = DatensatzSperrung.ladeDatensatz(id, tab);
            // The handler is attached but the timer is never started here, so Elapsed does not
            // fire from this constructor.
            zeitgeber.Elapsed += new System.Timers.ElapsedEventHandler(zeitgeber_Elapsed);
            // Computed last so that datensatz is already assigned.
            sperrMeldung = setzeMeldung();
        }

        /// <summary>
        /// das Verhalten nach Erreichen der Zeit
        /// </summary>
        /// <param name="sender">nicht verwendet</param>
        /// <param name="e">nicht verwendet</param>
        private void zeitgeber_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// setzt die Meldung zum angezeigten Datensatz abhängig von seinen Eigenschaften
        /// </summary>
        /// <returns>die Meldung für diesen Datentyp</returns>
        private string setzeMeldung()
        {
            string ergebnis = string.Empty;
            // A null record yields an empty message rather than a placeholder text.
            if (datensatz == null) { return ergebnis; }
            string roh = holeErsetzungDatensatz();
            // The raw name or fallback is inserted into the lock message template.
            ergebnis =
                QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung
                    .ersetzeZeichenketteBenachrichtigung("wbMeldungSperrung", roh);
            return ergebnis;
        }

        /// <summary>
        /// setzt den Rohtext für die Meldung je nach Datentyp des gesperrten Datensatzes
        /// </summary>
        /// <returns>der Rohtext zum gesperrten Datensatz</returns>
        private string holeErsetzungDatensatz()
        {
            string ergebnis = string.Empty;
            string geschlecht = string.Empty;
            // Patients get a gendered prefix plus full name and number, for example "<prefix> Name
            // (<abbr.>: 4711)".
            if (datensatz is Stamm)
            {
                Stamm pat = (Stamm)datensatz;
                // Here geschlecht already holds final text, not a resource key.
                geschlecht = pat.geschlechtFaul.holeZeichenketteGeschlechtSozialAbhaengigPatientMajuskel();
                ergebnis =
                    pat.bezeichnungNameKomplett + " (" + QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbPatientennummerKurz") +
                        ": " + pat.patnummer.ToString() + ")";
            }
            else if (datensatz is EmpfaengerArzt)
            {
                EmpfaengerArzt pat = (EmpfaengerArzt)datensatz;
                // For physicians geschlecht holds a resource key, which is resolved later.
                if (Anrede.istFrau(pat.anrede))
                {
                    geschlecht = "wbAerztinDie";
                }
                else
                {
                    geschlecht = "wbArztDer";
                }
                // Title long form followed by surname.
                ergebnis = AuswahlOption.holeAuswahlOptionLang(pat.titel) + " " + pat.nachname;
            }
            else
            {
                // Any other type gets a generic phrase and no prefix.
                ergebnis = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("wbDatensatzDieser");
            }
            // Prefix is added only when one was found.
            if (!string.IsNullOrEmpty(geschlecht))
            {
                // ladeZeichenKetten is applied to geschlecht as a key, also for the patient text
                // from line 345.
                ergebnis =
                    QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten(geschlecht) + " " + ergebnis;
            }
            return ergebnis;
        }
    }
}
