using System;
using System.Linq;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Verschluesselung;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Proxy;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// Formularlogik des Fensters zur Anmeldung
    /// </summary>
    public class VmAnmeldung : VmDialogFensterBasis
    {
        #region Felder
        private Visibility _sichtbarkeitNeuAnlegen;
        private Visibility _sichtbarkeitEingaben;
        private Visibility _sichtbarkeitFenster;
        private Visibility _sichtbarkeitPasswortVergessen = Visibility.Collapsed;
        private string _anwenderEingabeManuell = String.Empty;
        private AnwenderListe _listeAnwender;
        private SecureString _passwortAnmeldung;
        private bool _anzeigeListeBenutzer;
        private bool _anmeldungErfolgreich;
        private Anwender _aktuellerAnwender;
        private RelayCommand _anmeldenKommando;
        private RelayCommand _kommandoBeenden;
        private RelayCommand _kommandoNeuerBenutzer;
        private RelayCommand _kommandoShortcutPasswort;
        private RelayCommand _kommandoPasswort;
        /// <summary>
        /// Built with nameof so the notification name follows any renaming of the property.
        /// </summary>
        private const string AKTUELLERANWENDER = nameof(aktuellerAnwender);
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Property-change-Notifikationen für PropertyChanged-Binding
        /// </summary>
        public Visibility sichtbarkeitNeuAnlegen
        {
            get
            {
                return _sichtbarkeitNeuAnlegen;
            }
            set
            {
                _sichtbarkeitNeuAnlegen = value;
                HinweisEigenschaftGeaendert(nameof(sichtbarkeitNeuAnlegen));
            }
        }

        /// <summary>
        /// Property-change-Notifikationen für PropertyChanged-Binding
        /// </summary>
        public Visibility sichtbarkeitEingaben
        {
            get
            {
                return _sichtbarkeitEingaben;
            }
            set
            {
                _sichtbarkeitEingaben = value;
                HinweisEigenschaftGeaendert(nameof(sichtbarkeitEingaben));
            }
        }

        /// <summary>
        /// Property-change-Notifikationen für PropertyChanged-Binding
        /// </summary>
        public Visibility sichtbarkeitFenster
        {
            get
            {
                return _sichtbarkeitFenster;
            }
            set
            {
                _sichtbarkeitFenster = value;
                HinweisEigenschaftGeaendert(nameof(sichtbarkeitFenster));
            }
        }

        /// <summary>
        /// Property-change-Notifikationen für PropertyChanged-Binding
        /// </summary>
        public Visibility SichtbarkeitPasswortVergessen
        {
            get
            {
                return _sichtbarkeitPasswortVergessen;
            }
            set
            {
                _sichtbarkeitPasswortVergessen = value;
                HinweisEigenschaftGeaendert(nameof(SichtbarkeitPasswortVergessen));
            }
        }

        /// <summary>
        /// Property-change-Notifikationen für PropertyChanged-Binding
        /// </summary>
        public AnwenderListe listeAnwender
        {
            get
            {
                return _listeAnwender;
            }
            set
            {
                _listeAnwender = value;
                // Exactly one registered user is preselected. value must not be null, because
                // Count is read before notification.
                if (value.Count == 1)
                {
                    aktuellerAnwender = value[0];
                }
                HinweisEigenschaftGeaendert(nameof(listeAnwender));
            }
        }

        /// <summary>
        /// Hält das verschlüsselte Passwort
        /// </summary>
        public SecureString PasswortAnmeldung
        {
            get
            {
                return _passwortAnmeldung;
            }
            private set
            {
                _passwortAnmeldung = value;
            }
        }

        /// <summary>
        /// gibt an, ob die Liste der Benutzer zur Auswahl angezeigt wird
        /// </summary>
        public bool AnzeigeListeBenutzer
        {
            get
            {
                return _anzeigeListeBenutzer;
            }
            private set
            {
                _anzeigeListeBenutzer = value;
                HinweisEigenschaftGeaendert(nameof(AnzeigeListeBenutzer));
            }
        }

        /// <summary>
        /// Property-change-Notifikationen für PropertyChanged-Binding
        /// </summary>
        public bool anmeldungErfolgreich
        {
            get
            {
                return _anmeldungErfolgreich;
            }
            set
            {
                // Raises a notification only when the value actually changes.
                if (value != _anmeldungErfolgreich)
                {
                    _anmeldungErfolgreich = value;
                    HinweisEigenschaftGeaendert(nameof(anmeldungErfolgreich));
                }
            }
        }

        /// <summary>
        /// Property-change-Notifikationen für PropertyChanged-Binding
        /// </summary>
        public string AnwenderEingabeManuell
        {
            get
            {
                return _anwenderEingabeManuell;
            }
            set
            {
                _anwenderEingabeManuell = value;
                HinweisEigenschaftGeaendert(nameof(AnwenderEingabeManuell));
            }
        }

        /// <summary>
        /// Property-change-Notifikationen für PropertyChanged-Binding
        /// </summary>
        public Anwender aktuellerAnwender
        {
            get
            {
                return _aktuellerAnwender;
            }
            set
            {
                _aktuellerAnwender = value;
                HinweisEigenschaftGeaendert(AKTUELLERANWENDER);
            }
        }

        /// <summary>
        /// Datenbindung Kommando-Anmeldung
        /// </summary>
        public RelayCommand anmelden
        {
            get
            {
                if (_anmeldenKommando == null)
                {
                    _anmeldenKommando = new RelayCommand(anmeldung);
                }
                return _anmeldenKommando;
            }
        }

        /// <summary>
        /// Datenbindung Kommando-Beenden
        /// </summary>
        public RelayCommand kommandoBeenden
        {
            get
            {
                if (_kommandoBeenden == null)
                {
                    _kommandoBeenden = new RelayCommand(beende);
                }
                return _kommandoBeenden;
            }
        }

        /// <summary>
        /// Datenbindung Kommando zum Anlegen eines neuen Benutzers
        /// </summary>
        public RelayCommand kommandoNeuerBenutzer
        {
            get
            {
                if (_kommandoNeuerBenutzer == null)
                {
                    _kommandoNeuerBenutzer = new RelayCommand(neuenAnwenderAnlegen);
                }
                return _kommandoNeuerBenutzer;
            }
        }

        /// <summary>
        /// ausgelöst, wenn ein KeyDownEvent in der PasswordBox eintritt
        /// </summary>
        public RelayCommand KommandoShortcutPasswort
        {
            get
            {
                if (_kommandoShortcutPasswort == null)
                {
                    _kommandoShortcutPasswort = new RelayCommand(ZeigeButtonPasswortVergessen);
                }
                return _kommandoShortcutPasswort;
            }
        }

        /// <summary>
        /// ausgelöst nach Click des Buttons zum Zurücksetzen des Passwortes
        /// </summary>
        public RelayCommand KommandoPasswort
        {
            get
            {
                if (_kommandoPasswort == null)
                {
                    _kommandoPasswort = new RelayCommand(PasswortVergessen);
                }
                return _kommandoPasswort;
            }
        }
        #endregion

        #region Konstruktor
        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse <see cref="VmAnmeldung" />.
        /// </summary>
        public VmAnmeldung(bool anzeigeListeBenutzer)
        {
            // Set before listeAnwender, because HoleAnwender later decides by this flag between
            // the selected and the typed user. regeleSichtbarkeit needs listeAnwender to be
            // loaded.
            AnzeigeListeBenutzer = anzeigeListeBenutzer;
            listeAnwender = Anwender.ladeAnmeldeDaten();
            regeleSichtbarkeit();
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Anmeldung
        /// </summary>
        private void anmeldung()
        {
            // Expects the command parameter to be the PasswordBox; any other parameter makes this
            // cast throw.
            PasswordBox box = (PasswordBox)_anmeldenKommando.uebergabeParameter;
            // The entered password is hashed once up front and compared with the stored value
            // anwender.passwort.
            string passwortMd5 = HashFunktionen.berechnePruefSumme(box.Password);
            Anwender anwenderAnmeldung = HoleAnwender();
            // The user check runs first: for an unknown or missing user the password is never
            // compared, and the box is cleared on every failed path.
            if (!PruefeAnmeldungAnwenderValide(anwenderAnmeldung, box))
            {
                LeerePasswort(box);
                return;
            }

            if (!PruefeAnmeldungPasswortValide(anwenderAnmeldung, box, passwortMd5))
            {
                LeerePasswort(box);
                return;
            }

            // Success path: the failed-login count is reset for this user before the dialog result
            // is set.
            aktuellerAnwender = anwenderAnmeldung;
            Anwender.SetzeFehlanmeldungenZurueck(aktuellerAnwender);
            dialogErgebnis = true;
            anmeldungErfolgreich = true;
            // Kept after the dialog result is set, so readers of PasswortAnmeldung must wait for a
            // successful login.
            PasswortAnmeldung = box.SecurePassword;
        }

        /// <summary>
        /// Prüft, ob Anmeldepasswort gültig ist
        /// </summary>
        /// <param name="anwenderAnmeldung">Klasse Anwender</param>
        /// <param name="passwordAnmeldungBox">Eingabe des Anwenders</param>
        /// <param name="passwortMd5">verschlüsseltes Passwort</param>
        /// <returns>Wahrheitswert</returns>
        private bool PruefeAnmeldungPasswortValide(Anwender anwenderAnmeldung, PasswordBox passwordAnmeldungBox, string passwortMd5)
        {
            // An empty password produces its own message and is not recorded as a failed login.
            if (!WurdePasswortAngegeben(passwordAnmeldungBox))
            {
                return false;
            }

            // für den Fall, dass der angemeldete Benutzer gar nicht in der Liste der Benutzer enthalten ist, entfällt der Abgleich des MD5-Passwortes mit dem Registrierten
            if (!StimmtPasswortUeberein(anwenderAnmeldung, passwortMd5))
            {
                // A true result from the server call marks the user as locked locally, so the lock
                // message appears already on this attempt.
                if (ProtokolliereFehlanmeldung(anwenderAnmeldung.HoleBenutzernameProtokollierungFehlanmeldung(), anwenderAnmeldung.id))
                {
                    anwenderAnmeldung.IstAnwenderGesperrt = true;
                }

                // A locked user sees only the lock message, not the wrong-password message.
                if (IstAnwenderGesperrt(anwenderAnmeldung))
                {
                    return false;
                }

                ErstelleMeldungBenutzernameOderPasswortFalsch();
                return false;
            }

            // Even a correct password is rejected while the account is locked.
            if (IstAnwenderGesperrt(anwenderAnmeldung))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// prüft, ob im manuellen Anmeldemodus der Benutzername Anmeldeeingabe ausgefüllt wurde
        /// </summary>
        /// <param name="anwenderAnmeldung">Anwender der versucht sich anzumelden</param>
        /// <param name="passwordAnmeldungBox">Passwort des Anwenders</param>
        /// <returns>Wahrheitswert</returns>
        private bool PruefeAnmeldungAnwenderValide(Anwender anwenderAnmeldung, PasswordBox passwordAnmeldungBox)
        {
            if (anwenderAnmeldung == null)
            {
                // Reached only when no user was resolved. Whitespace-only input counts as missing.
                if (String.IsNullOrWhiteSpace(AnwenderEingabeManuell))     // Fehlerfall: kein Benutzername angegeben
                {
                    MeldungFehler.meldung(ladeZeichenKetten("wbMeldungBenutzernameNichtAngegeben"), ladeZeichenKetten("wbMeldungBenutzernameLeer"));
                    return false;
                }

                // An empty password is reported before the unknown name is recorded, so an empty
                // attempt is never recorded as a failed login.
                if (!WurdePasswortAngegeben(passwordAnmeldungBox))
                {
                    return false;
                }

                // The unknown name is recorded with id -1, and the result of that call is not used
                // here.
                ProtokolliereFehlanmeldung(AnwenderEingabeManuell);  // angegebener Benutzername ist nicht registriert
                ErstelleMeldungBenutzernameOderPasswortFalsch();
                return false;
            }

            return true;
        }

        /// <summary>
        /// prüft, ob ein Passwort angegeben wurde
        /// </summary>
        /// <param name="passwordAnmeldungBox">Eingabefeld des Passwortes</param>
        /// <returns>wahr, wenn ein Passwort angegeben wurde, andernfalls falsch</returns>
        private bool WurdePasswortAngegeben(PasswordBox passwordAnmeldungBox)
        {
            // Only a completely empty password is rejected; a password of spaces passes this
            // check.
            if (passwordAnmeldungBox.Password.Equals(""))
            {
                MeldungFehler.meldung(ladeZeichenKetten("wbMeldungPasswortKein"), ladeZeichenKetten("wbMeldungPasswortLeer"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// prüft, ob der Anwender gesperrt ist, und meldet dies gegebenenfalls
        /// </summary>
        /// <param name="anwender">zu prüfender Anwender</param>
        /// <returns>wahr, wenn der Anwender gesperrt ist, andernfalls falsch</returns>
        private bool IstAnwenderGesperrt(Anwender anwender)
        {
            // No user means not locked, and no message is shown.
            if (anwender == null)
            {
                return false;
            }

            if (anwender.IstAnwenderGesperrt)
            {
                ErstelleMeldungAnwenderGesperrt();
            }

            return anwender.IstAnwenderGesperrt;
        }

        /// <summary>
        /// zeigt einen Infodialog an, dass das Benutzerkonto gesperrt ist
        /// </summary>
        private void ErstelleMeldungAnwenderGesperrt()
        {
            MeldungFehler.meldung(ladeZeichenKetten("wbBenutzerGesperrt"), ladeZeichenKetten("wbBenutzerGesperrtTitel"));
        }

        /// <summary>
        /// Protokolliert die Fehlanmeldung des angegebenen Benutzernamens
        /// </summary>
        private bool ProtokolliereFehlanmeldung(string angegebenerBenutzername)
        {
            return ProtokolliereFehlanmeldung(angegebenerBenutzername, -1);
        }

        /// <summary>
        /// Protokolliert die Fehlanmeldung des angegebenen Benutzernamens
        /// </summary>
        private bool ProtokolliereFehlanmeldung(string angegebenerBenutzername, int idBenutzer)
        {
            // Records the entered name together with the operating-system user name, machine name
            // and local time. The result is cast to bool, so a null or non-bool return throws.
            return (bool)ServerStatisch.funktionenClient.rufeProzedurAuf("loginproto", "protokollierefehlanmeldung", angegebenerBenutzername, Environment.UserName, Environment.MachineName, DateTime.Now, null, null, null, null, null);
        }

        /// <summary>
        /// ruft das Fenster zur Verwaltung von Benutzerkonten im Modus zur ersten Initialisierung auf
        /// </summary>
        private void neuenAnwenderAnlegen()
        {
            // The login window is hidden while user management is open. Afterwards the list is
            // reloaded, because new users may exist and a single user gets preselected.
            sichtbarkeitFenster = Visibility.Hidden;
            VmBenutzerVerwaltung vm = new VmBenutzerVerwaltung(false);
            FnstrDataGridBearbeiten fnstr = new FnstrDataGridBearbeiten { DataContext = vm };
            fnstr.ShowDialog();
            listeAnwender = Anwender.ladeAnmeldeDaten();
            regeleSichtbarkeit();
            sichtbarkeitFenster = Visibility.Visible;
        }

        /// <summary>
        /// erzeugt einen Informationsdialog zur Korrektur der Eingaben
        /// </summary>
        private void ErstelleMeldungBenutzernameOderPasswortFalsch()
        {
            MeldungFehler.meldung(ladeZeichenKetten("wbMeldungBenutzernameOderPasswortFalsch"), ladeZeichenKetten("wbMeldungZugangsdatenUngueltig"));
        }

        /// <summary>
        /// vorgesehen zur Anzeige des Buttons für 'Passwort vergessen'; derzeit ohne Funktion
        /// </summary>
        private void ZeigeButtonPasswortVergessen()
        {
        }

        /// <summary>
        /// zeigt das Fenster zur Zurücksetzung des Passwortes an
        /// </summary>
        private void PasswortVergessen()
        {
            sichtbarkeitFenster = Visibility.Hidden;
            VmPasswort vm = new VmPasswort();
            FnstrPassswort fnstr = new FnstrPassswort { DataContext = vm };
            fnstr.ShowDialog();
            // Unlike neuenAnwenderAnlegen, the user list is not reloaded here; only the visibility
            // is refreshed.
            regeleSichtbarkeit();
            sichtbarkeitFenster = Visibility.Visible;
        }

        /// <summary>
        /// löscht die Eingabe im Passwortfeld
        /// </summary>
        /// <param name="passwortBox">Eingabefeld</param>
        private void LeerePasswort(PasswordBox passwortBox)
        {
            passwortBox.Clear();
        }

        /// <summary>
        /// Anwendung beenden
        /// </summary>
        private void beende()
        {
            dialogErgebnis = false;
            // The server is stopped before DPVEnde ends the application.
            ServerStatisch.beendeServer();
            DPVEnde.beendeDPV();
        }

        /// <summary>
        /// regelt die Anzeige der zur Verfügung stehenden Möglichkeiten
        /// </summary>
        private void regeleSichtbarkeit()
        {
            SichtbarkeitPasswortVergessen = Visibility.Collapsed;
            // With no registered user only creation is offered, and the login inputs stay hidden.
            if (listeAnwender.Count == 0)                // kein Anwender registriert - Sonderfall nach Neuinitialisierung
            {
                sichtbarkeitNeuAnlegen = Visibility.Visible;
                sichtbarkeitEingaben = Visibility.Collapsed;
            }
            else
            {
                sichtbarkeitNeuAnlegen = Visibility.Collapsed;
                sichtbarkeitEingaben = Visibility.Visible;
            }
        }

        /// <summary>
        /// liefert den Anwender der Liste auf Basis der Anmeldeeingabe, bei fehlender Übereinstimmung wird null rückgeliefert
        /// </summary>
        /// <returns>gewählter Anwender</returns>
        private Anwender HoleAnwender()
        {
            if (AnzeigeListeBenutzer == false)
            {
                // Case-insensitive match via culture-sensitive ToLower. With names differing only
                // in case, the first one wins; a null benutzername would throw.
                Anwender anwenderAnmeldung = listeAnwender.Where(x => x.benutzername.ToLower() == AnwenderEingabeManuell.ToLower()).FirstOrDefault();

                if (anwenderAnmeldung != null)
                {
                    // Keeps the spelling exactly as typed, which the failed-login protocol reads
                    // through HoleBenutzernameProtokollierungFehlanmeldung.
                    anwenderAnmeldung.BenutzernameEingabe = AnwenderEingabeManuell;
                }

                return anwenderAnmeldung;
            }
            else
            {
                // In list mode the current selection is used, which may still be null if nothing
                // was chosen.
                return aktuellerAnwender;
            }
        }

        /// <summary>
        /// Übergibt den Wahrheitswert, ob Passwort-Eingabe und Passworthinterlegung identisch sind
        /// </summary>
        /// <param name="anwenderAnmeldung">Anwender, der sich anmelden möchte</param>
        /// <param name="passwortMd5">Prüfsumme des eingegebenen Passwortes</param>
        /// <returns>wahr, wenn die Passwörter übereinstimmen, andernfalls falsch</returns>
        private bool StimmtPasswortUeberein(Anwender anwenderAnmeldung, string passwortMd5)
        {
            if (anwenderAnmeldung == null)
            {
                return false;
            }

            // Plain string equality, so the stored checksum must match in the same letter case as
            // berechnePruefSumme produces.
            return (anwenderAnmeldung.passwort == passwortMd5);
        }
        #endregion
    }
}
