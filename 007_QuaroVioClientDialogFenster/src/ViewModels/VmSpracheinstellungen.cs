/*
 * Lets the user choose the interface language. Field initialisers load _spracheOriginal from the
 * user's saved setting and _sprachen with all available languages before the constructor
 * preselects the original. The accept command saves the chosen language through
 * Spracheinstellungen and sets dialogErgebnis to true only when the choice differs from the
 * original. Otherwise it saves nothing and sets dialogErgebnis to false.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.Funktionen.Ressourcenverwaltung;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmSpracheinstellungen : VmDialogFensterBasis
    {
        #region öffentliche Eigenschaften
        public SpracheListe sprachen
        {
            get { return _sprachen; }
            set
            {
                _sprachen = value;
                HinweisEigenschaftGeaendert("sprachen");
            }
        }

        public Sprache ausgewaehlteSprache
        {
            get { return _ausgewaehlteSprache; }
            set
            {
                _ausgewaehlteSprache = value;
                HinweisEigenschaftGeaendert("ausgewaehlteSprache");
            }
        }

        #endregion // öffentliche Eigenschaften

        #region Kommandos

        public RelayCommand kommandoSpracheUebernehmen
        {
            get
            {
                return _kommandoSpracheUebernehmen ?? (_kommandoSpracheUebernehmen = new RelayCommand(SpracheUebernehmen));
            }
        }

        private RelayCommand _kommandoSpracheUebernehmen;
        #endregion // Kommandos


        #region private Felder

        /// <summary>
        /// Stays unchanged after construction as the reference value for SpracheUebernehmen.
        /// </summary>
        private Sprache _spracheOriginal = Sprache.holeSprache(BenutzerKonfiguration.LadeSpracheinstellung());
        private SpracheListe _sprachen = Sprache.ladeSprachen();
        private Sprache _ausgewaehlteSprache;

        #endregion // private Felder

        #region Konstruktoren

        public VmSpracheinstellungen()
        {
            ausgewaehlteSprache = _spracheOriginal;
        }

        #endregion // Konstruktoren

        #region private Methoden
        private void SpracheUebernehmen()
        {
            // dialogErgebnis tells the caller whether a different language was saved; confirming
            // the current language stores nothing and reports false.
            if (ausgewaehlteSprache != _spracheOriginal)
            {
                Spracheinstellungen spracheinstellungen = new Spracheinstellungen();
                // Only the sprachdatei of the chosen language is stored.
                spracheinstellungen.SpeichereSprache(ausgewaehlteSprache.sprachdatei);
                dialogErgebnis = true;
            }
            else
            {
                dialogErgebnis = false;
            }
        }

        #endregion // private Methoden
    }
}
