/*
 * Prepares a dialog for completing missing master data of a patient being imported. The
 * constructor works on the object returned by Stamm.patientKopierenImport, enables validation on
 * it and sets this view model as its parent element. It then reveals an input for each field found
 * empty or unassigned: surname, first name, sex, date of birth and the diabetes data. The framing
 * panel becomes visible when any of the first four is missing, while the diabetes check leaves it
 * alone. The diabetes type list is loaded for the stored type value. kannAusgewaehltWerden lets
 * selection proceed only when validation of that patient passes.
 */
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// ViewModel für das Dialogfenster, in dem beim Import eines Patienten fehlende Stammdaten festzulegen sind.
    /// </summary>
    public class VmStammdatenFestlegen : VmDialogFensterAuswahlBasis
    {
        #region Eigenschaften

        /// <summary>
        /// Loaded once when the instance is created and never replaced, which is why this property
        /// has no setter or change notification.
        /// </summary>
        private readonly GeschlechtListe _lstGeschlecht = Geschlecht.ladeListe();
        /// <summary>
        /// Getter für die Geschlechterliste.
        /// </summary>
        public GeschlechtListe lstGeschlecht
        {
            get { return _lstGeschlecht; }
        }

        private DiabTypListe _lstDiabTypen;
        /// <summary>
        /// Getter und Setter für die Diabetestypen.
        /// </summary>
        public DiabTypListe LstDiabTypen
        {
            get { return _lstDiabTypen; }
            set { _lstDiabTypen = value; HinweisEigenschaftGeaendert(nameof(LstDiabTypen)); }
        }

        private Stamm _patientImport;
        /// <summary>
        /// Getter und Setter für den Patienten, der importiert werden soll.
        /// </summary>
        public Stamm patientImport
        {
            get { return _patientImport; }
            set { _patientImport = value; HinweisEigenschaftGeaendert(nameof(patientImport)); }
        }

        /// <summary>
        /// Every input visibility starts Collapsed; only the constructor switches individual ones
        /// to Visible, and nothing here collapses them again.
        /// </summary>
        private Visibility _sichtbarkeitEingabeNachname = Visibility.Collapsed;
        public Visibility sichtbarkeitEingabeNachname
        {
            get { return _sichtbarkeitEingabeNachname; }
            set { _sichtbarkeitEingabeNachname = value; HinweisEigenschaftGeaendert(nameof(sichtbarkeitEingabeNachname)); }
        }

        private Visibility _sichtbarkeitEingabeVorname = Visibility.Collapsed;
        public Visibility sichtbarkeitEingabeVorname
        {
            get { return _sichtbarkeitEingabeVorname; }
            set { _sichtbarkeitEingabeVorname = value; HinweisEigenschaftGeaendert(nameof(sichtbarkeitEingabeVorname)); }
        }

        private Visibility _sichtbarkeitEingabeGeschlecht = Visibility.Collapsed;
        public Visibility sichtbarkeitEingabeGeschlecht
        {
            get { return _sichtbarkeitEingabeGeschlecht; }
            set { _sichtbarkeitEingabeGeschlecht = value; HinweisEigenschaftGeaendert(nameof(sichtbarkeitEingabeGeschlecht)); }
        }

        private Visibility _sichtbarkeitEingabeGeburtsdatum = Visibility.Collapsed;
        public Visibility sichtbarkeitEingabeGeburtsdatum
        {
            get { return _sichtbarkeitEingabeGeburtsdatum; }
            set { _sichtbarkeitEingabeGeburtsdatum = value; HinweisEigenschaftGeaendert(nameof(sichtbarkeitEingabeGeburtsdatum)); }
        }

        private Visibility _sichtbarkeitEingabeDiabetes = Visibility.Collapsed;
        public Visibility sichtbarkeitEingabeDiabetes
        {
            get { return _sichtbarkeitEingabeDiabetes; }
            set { _sichtbarkeitEingabeDiabetes = value; HinweisEigenschaftGeaendert(nameof(sichtbarkeitEingabeDiabetes)); }
        }

        /// <summary>
        /// Sichtbarkeit des Rahmens, in dem Eingabefelder mit unvollständingen Stammdaten enthalten sind.
        /// </summary>
        private Visibility _sichtbarkeitRahmenStammdaten = Visibility.Collapsed;

        /// <summary>
        /// Getter und Setter für <see cref="_sichtbarkeitRahmenStammdaten"/>.
        /// </summary>
        public Visibility sichtbarkeitRahmenStammdaten
        {
            get { return _sichtbarkeitRahmenStammdaten; }
            set { _sichtbarkeitRahmenStammdaten = value; HinweisEigenschaftGeaendert(nameof(sichtbarkeitRahmenStammdaten)); }
        }

        #endregion
        #region Konstruktoren
        /// <summary>
        /// Konstruktor für Auswahl bei Import.
        /// </summary>
        /// <param name="importPatient">Der Importierte Patient.</param>
        public VmStammdatenFestlegen(Stamm importPatient)
        {
            patientImport = Stamm.patientKopierenImport(importPatient);
            // Validation is switched on for the import patient here, before kannAusgewaehltWerden
            // later calls validierung(false) on it.
            patientImport.validierungErlaubt = true;
            patientImport.vaterElement = this;

            // The comparison is exact, so a null surname or one made only of spaces does not
            // reveal the surname input; the same holds for the first name below.
            if (patientImport.nachname == "")
            {
                sichtbarkeitEingabeNachname = Visibility.Visible;
                sichtbarkeitRahmenStammdaten = Visibility.Visible;
            }

            if (patientImport.vorname == "")
            {
                sichtbarkeitEingabeVorname = Visibility.Visible;
                sichtbarkeitRahmenStammdaten = Visibility.Visible;

            }

            if (patientImport.geschlechtFaul.istWertNichtZugewiesen())
            {
                sichtbarkeitEingabeGeschlecht = Visibility.Visible;
                sichtbarkeitRahmenStammdaten = Visibility.Visible;

            }

            if (!patientImport.geburtsdatumNullable.HasValue)
            {
                sichtbarkeitEingabeGeburtsdatum = Visibility.Visible;
                sichtbarkeitRahmenStammdaten = Visibility.Visible;

            }

            // Either an unassigned diabetes type or a manifestation date without value reveals the
            // diabetes input, but unlike the four checks above it does not make
            // sichtbarkeitRahmenStammdaten visible.
            if (patientImport.diabetestypFaul.istWertNichtZugewiesen() || !patientImport.manifestationFuzzyDatum.datum.HasValue)
            {
                sichtbarkeitEingabeDiabetes = Visibility.Visible;

            }

            // Uses the patient's current stored diabetes type as argument, so patientImport must
            // already be assigned before this line runs.
            LstDiabTypen = DiabTyp.LadeDiabetestypenDateneingabe(patientImport.diabetestypFaul.holeSpeicherwert());
        }
        #endregion Konstruktoren

        #region Methoden
        protected override bool kannAusgewaehltWerden()
        {
            // Selection is allowed exactly when validierung(false) on patientImport returns true.
            return patientImport.validierung(false);
        }
        #endregion Methoden
    }
}
