/*
 * Runs the user administration dialog on top of a data-grid editing base class. It loads all
 * Anwender records and lets the user create, delete, unlock or edit them, with an edit covering
 * either the password or the permissions. The logged-in user comes from the application
 * properties; if there is none, a placeholder with id -1 starts the dialog directly on creating
 * the first user. In password-change mode it selects the logged-in user's own record for editing.
 * The base hooks set _artBenutzerverwaltung and the visibility properties, and speichereDaten
 * checks the name, uniqueness and passwords in that order before storing an MD5 hash.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenBenutzerverwaltung;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Allgemein.Funktionen.Eigenschaften;
using QuaroVio.Allgemein.Funktionen.Eigenschaften.Attribute;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Allgemein.Funktionen.Verschluesselung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using static QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Eigenschaften;
using QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Funktionen.Kopierer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// Overrides the base class's load, copy, create, delete, save and button-availability hooks,
    /// so grid handling stays in the base and only user-specific rules live here.
    /// </summary>
    public class VmBenutzerVerwaltung : VmDataGridBearbeitenBerechtigungenBasis
    {
        #region Attribute

        /// <summary>
        /// Prüft, ob das Passwort des aktuellen Anwenders
        /// geändert werden soll.
        /// </summary>
        private bool _aufrufPasswortAendern;

        /// <summary>
        /// One checker serves every input; ValidiereKomplexitaetPasswort asks it for the verdict
        /// and, only on failure, for the list of violations.
        /// </summary>
        private PruefungPasswort _pruefungPasswort = new PruefungPasswort();

        /// <summary>
        /// Art der Aktion für den ausgewählten Benutzer.
        /// </summary>
        private ArtBenutzerverwaltung _artBenutzerverwaltung;

        /// <summary>
        /// Sichtbarkeit der Passwort-Felder.
        /// </summary>
        private Visibility _sichtbarkeitPasswort;

        /// <summary>
        /// Sichtbarkeit des Berechtigungs-Bereichs.
        /// </summary>
        private Visibility _sichtbarkeitBerechtigungen = Visibility.Hidden;

        /// <summary>
        /// Sichtbarkeit des Passwort-Feld bisher.
        /// </summary>
        private Visibility _sichtbarkeitPasswortBisher;

        /// <summary>
        /// Legt fest, ob die Buttons in der Eingabemaske aktiv oder gesperrt sind.
        /// </summary>
        private bool _buttonsKeineAnwenderRechte;

        /// <summary>
        /// Recomputed on every assignment to passwortNeu1Sicher; true only for a non-empty password
        /// that fails the complexity check.
        /// </summary>
        private bool _istNeuesPasswortNichtAusreichendKomplex;
        /// <summary>
        /// The three password entries; initialisiere sets all of them to null after loading,
        /// saving, deleting or unlocking, so an old entry never carries over into the next edit.
        /// </summary>
        private SecureString _passwortAktuellSicher;
        private SecureString _passwortNeu1Sicher;
        private SecureString _passwortNeu2Sicher;

        /// <summary>
        /// Violations from the last failed complexity check as (bool, text) pairs; it is only
        /// replaced when a check fails, not when a later password passes.
        /// </summary>
        private List<Tuple<bool, string>> _pruefungenPasswort;

        /// <summary>
        /// Der angemeldete Anwender (beim Anmelden in den Eigenschaften der Anwendung abgelegt); ohne
        /// Anmeldung wird im Konstruktor ein Standard-Anwender für das Anlegen des ersten Benutzers gesetzt
        /// </summary>
        private Anwender _angemeldeterAnwender = System.Windows.Application.Current.Properties[QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein.eigenschaftenApplication.anwender] as Anwender;

        #endregion Attribute

        #region Eigenschaften

        /// <summary>
        /// Sichtbarkeit der Passwort-Felder.
        /// </summary>
        public Visibility SichtbarkeitPasswort
        {
            get
            {
                return _sichtbarkeitPasswort;
            }
            set
            {
                _sichtbarkeitPasswort = value;
                // The change notification follows the assignment so bound controls read the new
                // value; every property in this class uses the same order.
                HinweisEigenschaftGeaendert(nameof(SichtbarkeitPasswort));
            }
        }

        /// <summary>
        /// Sichtbarkeit des Berechtigungs-Bereichs.
        /// </summary>
        public Visibility SichtbarkeitBerechtigungen
        {
            get { return _sichtbarkeitBerechtigungen; }
            set
            {
                _sichtbarkeitBerechtigungen = value;
                HinweisEigenschaftGeaendert(nameof(SichtbarkeitBerechtigungen));
            }
        }

        /// <summary>
        /// Sichtbarkeit des Feldes 'PasswortBisher'.
        /// </summary>
        public Visibility sichtbarkeitPasswortBisher
        {
            get
            {
                return _sichtbarkeitPasswortBisher;
            }
            set
            {
                _sichtbarkeitPasswortBisher = value;
                HinweisEigenschaftGeaendert(nameof(sichtbarkeitPasswortBisher));
            }
        }

        /// <summary>
        /// Legt fest, ob die Buttons in der Eingabemaske aktiv oder gesperrt sind.
        /// </summary>
        public bool buttonsKeineAnwenderRechte
        {
            get { return _buttonsKeineAnwenderRechte; }
            set
            {
                // If the logged-in user lacks nutzerRechte, the stored value is forced to false
                // whatever is assigned. The placeholder user created in the constructor has
                // nutzerRechte set, so the first-user dialog is not blocked by this.
                if (!_angemeldeterAnwender.nutzerRechte) _buttonsKeineAnwenderRechte = false;
                else _buttonsKeineAnwenderRechte = value;

                HinweisEigenschaftGeaendert(nameof(buttonsKeineAnwenderRechte));
            }
        }

        public bool IstNeuesPasswortNichtAusreichendKomplex
        {
            get { return _istNeuesPasswortNichtAusreichendKomplex; }
            set
            {
                _istNeuesPasswortNichtAusreichendKomplex = value;
                HinweisEigenschaftGeaendert(nameof(IstNeuesPasswortNichtAusreichendKomplex));
            }
        }

        public SecureString passwortAktuellSicher
        {
            get { return _passwortAktuellSicher; }
            set
            {
                _passwortAktuellSicher = value;
                HinweisEigenschaftGeaendert(nameof(passwortAktuellSicher));
            }
        }

        public SecureString passwortNeu1Sicher
        {
            get { return _passwortNeu1Sicher; }
            set
            {
                _passwortNeu1Sicher = value;
                // Complexity is evaluated before the change notification, so the flag and the
                // violation list are already current when the view reacts. Only the first new
                // password is checked here; the second is compared with it at save time.
                ValidiereKomplexitaetPasswort(value);
                HinweisEigenschaftGeaendert(nameof(passwortNeu1Sicher));
            }
        }

        public SecureString passwortNeu2Sicher
        {
            get { return _passwortNeu2Sicher; }
            set
            {
                _passwortNeu2Sicher = value;
                HinweisEigenschaftGeaendert(nameof(passwortNeu2Sicher));
            }
        }

        public List<Tuple<bool, string>> PruefungenPasswort
        {
            get { return _pruefungenPasswort; }
            set
            {
                _pruefungenPasswort = value;
                HinweisEigenschaftGeaendert(nameof(PruefungenPasswort));
            }
        }

        #endregion Eigenschaften

        #region Relaykommando

        private RelayCommand<PasswordBox> _kommandoPasswortGeaendert;

        /// <summary>
        /// The command is created on first access and the same instance is returned afterwards.
        /// </summary>
        public RelayCommand<PasswordBox> kommandoPasswortGeaendert
        {
            get
            {
                if (_kommandoPasswortGeaendert is null)
                    _kommandoPasswortGeaendert = new RelayCommand<PasswordBox>(passwortGeaendert);

                return _kommandoPasswortGeaendert;
            }
        }

        #endregion Relaykommando

        /// <summary>
        /// beschtiftungstitel
        /// </summary>
        public override string beschriftungTitel
        {
            get
            {
                // The title is looked up in the language file on every read.
                return ladeZeichenKetten("wbBenutzerverwaltung");
            }
        }

        /// <summary>
        /// Quelle für die Vektorgrafik auf der Schnaltfläche der Eingabemaske.
        /// </summary>
        public override string quelleVektor
        {
            get { return "vktDPVAnwender"; }
        }

        /// <summary>
        /// name des schüsselwortes für der Button-Beschriftung
        /// </summary>
        protected override string textBeschriftungButton
        {
            get
            {
                return "wbBenutzer";
            }
        }

        /// <summary>
        /// name des schlüsselwortes für der zweiten Buttongrafik.
        /// </summary>
        public override string wbSchluesselButtonZusatz
        {
            get { return "wbBerechtigungenAendern"; }
        }

        /// <summary>
        /// name des schlüsselwortes für der zweiten Buttongrafik.
        /// </summary>
        public override string wbSchluesselButtonAktionZusatz
        {
            get { return "wbBenutzerEntsperren"; }
        }

        #region Konstanten

        /// <summary>
        /// Id of the placeholder user used when nobody is logged in; the constructor,
        /// eingabeAbbrechen, erstelleNeuenDatensatz and speichereDaten compare against it.
        /// </summary>
        private const int DEFAULTIDANWENDER = -1;

        #endregion Konstanten

        protected override void eingabeAbbrechen()
        {
            //Wenn ein neuer Anwender angelegt werden muss und der Abbruch gewählt wurde,
            //so soll das Fenster auch geschlossen werden.
            if (_angemeldeterAnwender.id == DEFAULTIDANWENDER) dialogErgebnis = true;

            // Cancelling in the first-user or password-change mode also sets dialogErgebnis before
            // the base cancel runs, matching what speichereDaten does at its end.
            if (_aufrufPasswortAendern) dialogErgebnis = true;

            base.eingabeAbbrechen();
        }

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        /// <param name="aufrufPasswortAendern"></param>
        public VmBenutzerVerwaltung(bool aufrufPasswortAendern)
        {
            // Must be stored before initialisiere runs, because initialisiere reads it to choose
            // the mode and visibilities.
            _aufrufPasswortAendern = aufrufPasswortAendern;

            // With no logged-in user, the placeholder has an empty name, id -1 and user rights, so
            // the rest of the class can use _angemeldeterAnwender without null checks.
            if (_angemeldeterAnwender is null)
            {
                _angemeldeterAnwender = new Anwender
                {
                    benutzername = string.Empty,
                    id = DEFAULTIDANWENDER,
                    nutzerRechte = true
                };
            }

            // Loads the list first; datensatzAnlegen and passwortAenderung below depend on the
            // loaded data.
            initialisiere();

            if (_angemeldeterAnwender.id == DEFAULTIDANWENDER)
            {
                // In first-user mode the management controls are hidden and the new-user mask
                // opens at once.
                sichtbarkeitSteuerelementeVerwaltung = Visibility.Collapsed;

                datensatzAnlegen();
            }

            if (_aufrufPasswortAendern)
            {
                sichtbarkeitSteuerelementeVerwaltung = Visibility.Collapsed;
                // The dialog goes straight to editing the logged-in user's own record.
                passwortAenderung();
            }
        }

        private void ValidiereKomplexitaetPasswort(SecureString passwort)
        {
            // Null or empty input clears the flag without asking the checker, so emptying the
            // field after a failed check hides the warning.
            if (!wertEingetragen(passwort))
            {
                IstNeuesPasswortNichtAusreichendKomplex = false;
                return;
            }

            if (!_pruefungPasswort.IstPasswortAusreichendKomplex(passwort))
            {
                PruefungenPasswort = _pruefungPasswort.ErstelleListeVerstoesseKomplexitaet().ToList();
                IstNeuesPasswortNichtAusreichendKomplex = true;
            }
            else
                IstNeuesPasswortNichtAusreichendKomplex = false;
        }

        private void passwortAenderung()
        {
            // Selects the record whose id equals the logged-in user's id; FirstOrDefault yields
            // null if no such record is in listeDaten.
            datensatzSelektiert = (from Anwender x in listeDaten where x.id.Equals(_angemeldeterAnwender.id) select x)
                .FirstOrDefault();

            bearbeiteDatensatz();
        }

        private void passwortGeaendert(PasswordBox pBox)
        {
            // Runs when kommandoPasswortGeaendert executes; hands the box's SecurePassword to
            // Passwort.SetSicheresPasswort for that box.
            Passwort.SetSicheresPasswort(pBox, pBox.SecurePassword);
        }

        private Anwender holeAnwenderBearbeitung()
        {
            return holeAnwenderBearbeitung(datensatzBearbeitung);
        }

        private Anwender holeAnwenderBearbeitung(BasisDaten datensatz)
        {
            // The as-cast yields null for any record that is not an Anwender.
            return datensatz as Anwender;
        }

        private bool pruefeAnwenderSelektiertAngemeldet()
        {
            Anwender anwender = datensatzSelektiert as Anwender;

            if (anwender is not null)
            {
                // Compares ids rather than references, since the grid row and the logged-in user
                // are separate objects.
                if (anwender.id == _angemeldeterAnwender.id) return true;
            }

            return false;
        }

        private bool pruefeObAnwenderGesperrt()
        {
            Anwender anwender = datensatzSelektiert as Anwender;

            if (anwender is not null)
            {
                if (anwender.IstAnwenderGesperrt) return true;
            }

            return false;
        }

        private bool wertEingetragen(SecureString sichereZeichenkette)
        {
            if (sichereZeichenkette is null) return false;
            // Null and a zero-length string both count as not entered.
            return sichereZeichenkette.Length > 0;
        }

        /// <summary>
        /// Bisheriges Passwort wird nur überprüft, wenn der Anwender das eigene Passwort ändern will.
        /// </summary>
        /// <returns></returns>
        private bool SollBisherigesPasswortGeprueftWerden()
        {
            // Example: an admin with id 1 editing user 5 gives !(true && true) = false, so no
            // check; the same admin editing id 1 gives !(true && false) = true; a non-admin always
            // gives true.
            Anwender datensatz = holeAnwenderBearbeitung();

            //Bisheriges Passwort wird nur geprüft, wenn kein Administrator das Passwort eines anderen Anwenders ändert.
            return !(_angemeldeterAnwender.adminrechteVorhanden && !(_angemeldeterAnwender.id == datensatz.id));
        }

        /// <summary>
        /// Prüft die Eingabe der Passwörter in der Eingabemaske auf Richtigkeit und Vollständigkeit.
        /// </summary>
        private bool pruefePasswoerter(Anwender anwenderBearbeitet)
        {
            // Only the password-change and new-user modes check passwords; a permission edit
            // returns true at once.
            if (_artBenutzerverwaltung.Equals(ArtBenutzerverwaltung.PasswortAendern) ||
                _artBenutzerverwaltung.Equals(ArtBenutzerverwaltung.NeuenBenutzerHinzufuegen))
            {
                // The current password is asked only when an existing record is edited, never when
                // one is created.
                if (_modusBearbeitung == modusBearbeitung.bearbeiten && SollBisherigesPasswortGeprueftWerden())
                {
                    if (!wertEingetragen(passwortAktuellSicher))
                    {
                        MeldungWarnung.meldung(ladeZeichenKetten("wbMeldungPasswortAktuellLeer"));
                        return false;
                    }

                    // The MD5 hash of the entered current password must equal the passwort value
                    // stored on the edited record.
                    if (!HashFunktionen.SecureStringZuMD5Summe(passwortAktuellSicher).Equals(anwenderBearbeitet.passwort))
                    {
                        MeldungWarnung.meldung(ladeZeichenKetten("wbMeldungPasswortFalsch"));
                        return false;
                    }
                }

                // Both new fields must be filled; whether they match is checked later in
                // speichereDaten.
                if (!wertEingetragen(passwortNeu1Sicher))
                {
                    MeldungWarnung.meldung(ladeZeichenKetten("wbMeldungPasswortNeu1Leer"));
                    return false;
                }

                if (!wertEingetragen(passwortNeu2Sicher))
                {
                    MeldungWarnung.meldung(ladeZeichenKetten("wbMeldungPasswortNeu2Leer"));
                    return false;
                }
            }

            return true;
        }

        #region Überschriebene Methoden

        protected override List<BasisEingabe> ladeDaten()
        {
            return Anwender.ladeAnmeldeDaten().Cast<BasisEingabe>().ToList();
        }

        protected override BasisEingabe erstelleKopieSelektiertesElement()
        {
            // Editing works on the object returned by Anwender.kopiereAnwender, marked as being
            // edited.
            Anwender anwender = Anwender.kopiereAnwender(holeAnwenderBearbeitung(datensatzSelektiert));
            anwender.benutzerWirdBearbeitet = true;
            return anwender;
        }

        protected override BasisEingabe erstelleNeuenDatensatz()
        {
            Anwender anwender = new Anwender();

            // The first user, created without any login, receives user rights.
            if (_angemeldeterAnwender.id == DEFAULTIDANWENDER)
                anwender.nutzerRechte = true;

            anwender.benutzerWirdBearbeitet = true;

            return anwender;
        }

        protected override void datensatzBearbeitenPost()
        {
            // The normal edit action means a password change: permissions are hidden, and the
            // current-password field shows only when SollBisherigesPasswortGeprueftWerden is true.
            _artBenutzerverwaltung = ArtBenutzerverwaltung.PasswortAendern;

            SichtbarkeitPasswort = Visibility.Visible;
            SichtbarkeitBerechtigungen = Visibility.Collapsed;
            sichtbarkeitPasswortBisher = SollBisherigesPasswortGeprueftWerden() ? Visibility.Visible : Visibility.Collapsed;

            setzeValidierungErlaubt();
        }

        protected override void datensatzBearbeitenZusatzPost()
        {
            // The additional edit action changes permissions; with this mode, pruefePasswoerter
            // and the hashing in speichereDaten are skipped.
            _artBenutzerverwaltung = ArtBenutzerverwaltung.BenutzerBearbeitenRechte;

            SichtbarkeitPasswort = Visibility.Collapsed;
            SichtbarkeitBerechtigungen = Visibility.Visible;

            setzeValidierungErlaubt();
        }

        protected override void datensatzAnlegenPost()
        {
            // A new user gets password fields without the current-password field, plus the
            // permissions area.
            _artBenutzerverwaltung = ArtBenutzerverwaltung.NeuenBenutzerHinzufuegen;

            SichtbarkeitPasswort = Visibility.Visible;
            sichtbarkeitPasswortBisher = Visibility.Collapsed;
            SichtbarkeitBerechtigungen = Visibility.Visible;

            setzeValidierungErlaubt();
        }

        protected override void setzeValidierungErlaubt()
        {
            // datensatzBearbeitung must be set when this runs, as it is right after a record is
            // created or copied for editing.
            datensatzBearbeitung.validierungErlaubt = true;
        }

        protected override void loescheDatensatz()
        {
            _artBenutzerverwaltung = ArtBenutzerverwaltung.NeuenBenutzerHinzufuegen;

            Anwender anwender = holeAnwenderBearbeitung(datensatzSelektiert);

            // The logged-in user cannot delete their own account; a warning is shown and nothing
            // changes.
            if (anwender.id == _angemeldeterAnwender.id)
            {
                MeldungWarnung.meldung(ladeZeichenKetten("wbMeldungBenutzerEigenLoeschen"));

                return;
            }

            // The question defaults to No; only an explicit Yes deletes the user and reloads the
            // list.
            if (MeldungFrage.meldungFrage(ersetzeZeichenketteBenachrichtigung("wbMeldungBenutzerLoeschen", anwender.benutzername), string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                Anwender.loescheAnwender(anwender);
                initialisiere();
            }
        }

        protected override void initialisiere()
        {
            // The base initialisation runs first; the settings below then set the mode and
            // visibilities for this dialog.
            base.initialisiere();

            if (_aufrufPasswortAendern)
            {
                // Password-change dialog: only the password fields, including the current
                // password, and no additional button.
                _artBenutzerverwaltung = ArtBenutzerverwaltung.PasswortAendern;

                SichtbarkeitPasswort = Visibility.Visible;
                SichtbarkeitBerechtigungen = Visibility.Collapsed;
                SichtbarkeitButtonZusatz = Visibility.Collapsed;
                sichtbarkeitPasswortBisher = Visibility.Visible;
            }
            else
            {
                _artBenutzerverwaltung = ArtBenutzerverwaltung.BenutzerBearbeitenNeuesPasswortgesperrt;

                SichtbarkeitPasswort = Visibility.Hidden;
                SichtbarkeitBerechtigungen = Visibility.Collapsed;
                SichtbarkeitButtonZusatz = Visibility.Visible;

                // Outside password-change mode, the current-password field is only set here while
                // in bearbeiten mode; otherwise it keeps its previous visibility.
                if (_modusBearbeitung == modusBearbeitung.bearbeiten)
                    sichtbarkeitPasswortBisher = Visibility.Visible;
            }

            // Clearing goes through the setters, so passwortNeu1Sicher = null also resets the
            // complexity flag through ValidiereKomplexitaetPasswort.
            passwortAktuellSicher = null;
            passwortNeu1Sicher = null;
            passwortNeu2Sicher = null;
        }

        protected override void AktionEintragZusatz()
        {
            // The additional action resets the failed logins of the selected user; the list is
            // reloaded even if no user was selected.
            Anwender anwender = datensatzSelektiert as Anwender;

            if (anwender is not null)
            {
                Anwender.SetzeFehlanmeldungenZurueck(anwender);
            }
            initialisiere();
        }

        protected override bool kannZusatzButtonGedruecktWerden()
        {
            // The additional button is disabled on the logged-in user's own row, so a user cannot
            // change their own permissions.
            if (pruefeAnwenderSelektiertAngemeldet()) return false;
            return base.kannZusatzButtonGedruecktWerden();
        }

        protected override bool kannZusatzaktionAusgefuehrtWerden()
        {
            // Unlocking is offered only for a locked user; for those the base rule then decides.
            if (pruefeObAnwenderGesperrt()) return base.kannZusatzaktionAusgefuehrtWerden();
            return false;
        }

        protected override bool kannDatensatzBearbeitetWerden()
        {
            // The own record is always editable, even where the base rule would refuse, so every
            // user can change their own password.
            if (pruefeAnwenderSelektiertAngemeldet()) return true;
            return base.kannDatensatzBearbeitetWerden();
        }

        protected override void speichereDaten()
        {
            // The full list is needed for the name uniqueness check below.
            AnwenderListe anwenderListe = new AnwenderListe();

            anwenderListe.AddRange(listeDaten.Cast<Anwender>());

            Anwender anwenderBearbeitet = holeAnwenderBearbeitung();

            // An empty or whitespace-only name shows an error and saves nothing.
            if (string.IsNullOrWhiteSpace(anwenderBearbeitet.benutzername))
            {
                MeldungFehler.meldung(ladeZeichenKetten("wbMeldungBenutzernameNichtAngegeben"), ladeZeichenKetten("wbMeldungBenutzernameLeer"));
                return;
            }

            // A true result means the name is already taken by another user; saving stops with a
            // warning.
            if (anwenderListe.pruefeNamen(anwenderBearbeitet))
            {
                MeldungWarnung.meldung(ersetzeZeichenketteBenachrichtigung("wbMeldungBenutzerExistiert", anwenderBearbeitet.benutzername));
                return;
            }

            // All password checks run before any state is changed.
            if (!pruefePasswoerter(anwenderBearbeitet)) return;

            if (_modusBearbeitung == modusBearbeitung.bearbeiten)
            {
                // When the logged-in user edits their own record, the application property is
                // replaced by the edited object so the session sees the new data.
                if (Application.Current.Properties[eigenschaftenApplication.anwender] is Anwender anwender)
                {
                    if (anwenderBearbeitet.id == anwender.id)
                    {
                        Application.Current.Properties[eigenschaftenApplication.anwender] = anwenderBearbeitet;
                    }
                }
            }
            else
            {
                // A new user receives its id only here at save time, from
                // AnwenderListe.neueAnwenderID.
                anwenderBearbeitet.id = AnwenderListe.neueAnwenderID();
            }

            if (_artBenutzerverwaltung.Equals(ArtBenutzerverwaltung.PasswortAendern) ||
                _artBenutzerverwaltung.Equals(ArtBenutzerverwaltung.NeuenBenutzerHinzufuegen))
            {
                // Both new passwords are hashed and the hashes compared; on a mismatch a warning
                // is shown and nothing is saved, otherwise only the hash is stored.
                string passwort = HashFunktionen.SecureStringZuMD5Summe(passwortNeu1Sicher);
                string passwortBestaetigung = HashFunktionen.SecureStringZuMD5Summe(passwortNeu2Sicher);

                if (passwort.Equals(passwortBestaetigung))
                {
                    anwenderBearbeitet.passwort = passwort;
                }
                else
                {
                    MeldungWarnung.meldung(ladeZeichenKetten("wbMeldungPasswortNeuFalsch"));
                    return;
                }
            }

            // After saving, the list is reloaded, and the first-user and password-change modes set
            // dialogErgebnis.
            Anwender.speichereAnwender(anwenderBearbeitet);
            initialisiere();
            if (_angemeldeterAnwender.id == DEFAULTIDANWENDER) dialogErgebnis = true;
            if (_aufrufPasswortAendern) dialogErgebnis = true;
        }

        #endregion Überschriebene Methoden
    }
}
