/*
 * Backs a free-text search dialog over an ICD-10 list. The constructor loads the list and its
 * version for the user's language setting and shows the whole list as the first result.
 * kommandoFreitextsuche replaces the shown result with the matches for freitext.
 * kommandoAuswaehlen sets dialogErgebnis to true, but only when ausgewaehlterICDCode is set.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.ICD;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    /// <summary>
    /// Freitextsuche im ICD-10-Verzeichnis; der Aufrufer liest nach dem Schließen
    /// ausgewaehlterICDCode und icdVersion.
    /// </summary>
    public class VmICDSuche : VmDialogFensterBasis
    {
        #region Felder

        /// <summary>
        /// The full list, loaded once in the constructor. Every search starts from it, so a new
        /// search never narrows the previous result.
        /// </summary>
        private ICD10Liste _lstICD10;
        private ICD10Liste _ergebnisFreitextsuche;
        private ICD10 _ausgewaehlterICDCode;
        private string _freitext;
        private string _icdVersion;

        private RelayCommand _kommandoFreitextsuche;
        private RelayCommand _kommandoAuswaehlen;

        #endregion

        #region Eigenschaften

        public string freitext
        {
            get { return _freitext; }
            set
            {
                _freitext = value;
                HinweisEigenschaftGeaendert(nameof(freitext));
            }
        }

        public ICD10Liste ergebnisFreitextsuche
        {
            get { return _ergebnisFreitextsuche; }
            set
            {
                _ergebnisFreitextsuche = value;
                HinweisEigenschaftGeaendert(nameof(ergebnisFreitextsuche));
            }
        }

        public ICD10 ausgewaehlterICDCode
        {
            get { return _ausgewaehlterICDCode; }
            set
            {
                _ausgewaehlterICDCode = value;
                HinweisEigenschaftGeaendert(nameof(ausgewaehlterICDCode));
            }
        }

        /// <summary>
        /// Read-only; the constructor fixes it for the same language as the loaded list.
        /// </summary>
        public string icdVersion
        {
            get { return _icdVersion; }
        }

        #endregion

        #region Kommandos

        public RelayCommand kommandoFreitextsuche
        {
            get
            {
                // The command is created on first access, and the same instance is returned
                // afterwards.
                if (_kommandoFreitextsuche == null)
                {
                    _kommandoFreitextsuche = new RelayCommand(freitextsuche);
                }
                return _kommandoFreitextsuche;
            }
        }

        public RelayCommand kommandoAuswaehlen
        {
            get
            {
                if (_kommandoAuswaehlen == null)
                {
                    _kommandoAuswaehlen = new RelayCommand(auswaehlen);
                }
                return _kommandoAuswaehlen;
            }
        }

        #endregion

        #region Konstruktoren

        public VmICDSuche()
        {
            string sprache = BenutzerKonfiguration.LadeSpracheinstellung();
            _lstICD10 = ICD10.ladeListe(sprache);
            _icdVersion = ICD10.holeICDVersion(sprache);
            // Assigning through the property raises the change notice, so the view shows the whole
            // list before any search.
            ergebnisFreitextsuche = _lstICD10;
        }

        #endregion

        #region Methoden

        private void freitextsuche()
        {
            // This searches _lstICD10, not the current result; freitext is passed to sucheEintrag
            // unchanged, even when empty or null.
            ergebnisFreitextsuche = _lstICD10.sucheEintrag(freitext);
        }

        private void auswaehlen()
        {
            // Without a selected code, the command does nothing and dialogErgebnis keeps its
            // previous value.
            if (ausgewaehlterICDCode != null)
            {
                dialogErgebnis = true;
            }
        }

        #endregion
    }
}
