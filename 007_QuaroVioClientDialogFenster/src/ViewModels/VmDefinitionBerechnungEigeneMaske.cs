/*
 * Lets the user assemble a calculation formula for a field of a custom form out of field names,
 * operators and constants. Each pick from the bound lists appends one element to the
 * BerechnungOperatorListe and then announces definitionBerechnung, which renders the formula text
 * from that list. The constructor seeds the list by parsing an existing formula against the
 * available fields and operators. The clear command empties the list again. Confirming through
 * auswaehlen sets dialogErgebnis to true only if the formula validates; otherwise nothing changes
 * here.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using QuaroVio.Daten.Funktionen.Berechnung;
using System.Collections.Generic;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmDefinitionBerechnungEigeneMaske : VmDialogFensterAuswahlBasis
    {
        #region Felder

        /// <summary>
        /// Initialised by the field initialiser, which runs before the constructor body, so the
        /// constructor can already pass this list to the formula parser.
        /// </summary>
        private OperatorListe _listeOperatoren = Operator.ladeliste();

        private BerechnungOperatorListe _listeOperatorenBerechnung;
        private List<string> _listeFelderBerechnung;

        private string _feldBerechnungAuswahl;
        private Operator _operatorGewaehlt;
        public string _textKonstante;

        private RelayCommand _kommandoBerechnungLeeren;

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Recomputed on every read; as long as the formula list does not exist, it yields an empty
        /// string.
        /// </summary>
        public string definitionBerechnung
        {
            get
            {
                if (_listeOperatorenBerechnung != null)
                {
                    return _listeOperatorenBerechnung.erstelleFormelBerechnung(true);
                }
                return string.Empty;
            }
        }

        public List<string> listeFelderBerechnung
        {
            get { return _listeFelderBerechnung; }
            set
            {
                _listeFelderBerechnung = value;
                HinweisEigenschaftGeaendert(nameof(listeFelderBerechnung));
            }
        }

        public string feldBerechnungAuswahl
        {
            get { return _feldBerechnungAuswahl; }
            // Sequence when a field "A" is picked: the value is stored and announced, "A" is
            // appended to the formula, and the property then resets itself to null; that second
            // call only announces the change, because the null check skips appending.
            set
            {
                _feldBerechnungAuswahl = value;
                HinweisEigenschaftGeaendert(nameof(feldBerechnungAuswahl));
                if (value != null)
                {
                    erstelleOperatorFeld(value);
                }
            }
        }
        public OperatorListe listeOperatoren
        {
            get { return _listeOperatoren; }
            set
            {
                _listeOperatoren = value;
                HinweisEigenschaftGeaendert(nameof(listeOperatoren));
            }
        }
        public Operator operatorGewaehlt
        {
            get { return _operatorGewaehlt; }
            // The chosen operator is appended but not stored: the field is set to null, so the
            // getter returns null after every selection.
            set
            {
                _operatorGewaehlt = null;
                erstelleOperatorOperator(value);
                HinweisEigenschaftGeaendert(nameof(operatorGewaehlt));
            }
        }

        public string textKonstante
        {
            get { return _textKonstante; }
            // Likewise, the constant is appended while the backing field becomes an empty string,
            // so reading it back returns empty.
            set
            {
                _textKonstante = string.Empty;
                erstelleOperatorKonstante(value);
                HinweisEigenschaftGeaendert(nameof(textKonstante));
            }
        }

        #endregion

        #region Kommandos

        public RelayCommand kommandoBerechnungLeeren
        {
            get
            {
                if (_kommandoBerechnungLeeren == null)
                {
                    _kommandoBerechnungLeeren = new RelayCommand(berechnungLeeren);
                }
                return _kommandoBerechnungLeeren;
            }
        }

        #endregion

        #region Konstruktoren

        public VmDefinitionBerechnungEigeneMaske(string bestehendeBerechnung, List<string> listeFelderFuerBerechnung)
        {
            listeFelderBerechnung = listeFelderFuerBerechnung;
            // Interprets bestehendeBerechnung using the listeFelderBerechnung property assigned
            // just above and the operator list from the field initialiser.
            _listeOperatorenBerechnung = new BerechnungOperatorListe(bestehendeBerechnung, listeFelderBerechnung, listeOperatoren);
        }

        #endregion

        #region Methoden

        private void berechnungLeeren()
        {
            // After clearing, the formula text is re-announced so the displayed definition
            // follows.
            _listeOperatorenBerechnung.leereBerechnung();
            aktualisiereBerechnung();
        }

        private void erstelleOperatorFeld(string feldname)
        {
            _listeOperatorenBerechnung.fuegeOperatorHinzu(new BerechnungOperatorFeld(feldname));
            aktualisiereBerechnung();
            feldBerechnungAuswahl = null;
        }

        private void erstelleOperatorOperator(Operator operatorBerechnung)
        {
            _listeOperatorenBerechnung.fuegeOperatorHinzu(new BerechnungOperatorOperator(operatorBerechnung));
            aktualisiereBerechnung();
        }

        private void erstelleOperatorKonstante(string konstante)
        {
            _listeOperatorenBerechnung.fuegeOperatorHinzu(new BerechnungOperatorKonstante(konstante));
            aktualisiereBerechnung();
        }

        private void aktualisiereBerechnung()
        {
            HinweisEigenschaftGeaendert(nameof(definitionBerechnung));
        }

        #endregion

        #region AbstrakteMethoden

        protected override void auswaehlen()
        {
            // If validation fails, dialogErgebnis is left untouched.
            if (_listeOperatorenBerechnung.validiereFormel())
            {
                this.dialogErgebnis = true;
            }
        }
        #endregion
    }
}
