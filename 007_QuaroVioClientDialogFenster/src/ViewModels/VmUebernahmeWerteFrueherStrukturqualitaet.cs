/*
 * Same take-over choice as the appointment variant, but over bare dates: the caller passes a list
 * of DateTime values and the chosen one is held in terminUebernahme. DateTime.MinValue stands for
 * no selection. The take-over command is enabled only once another date is set, and running it
 * sets dialogErgebnis to true.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using System;
using System.Collections.Generic;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class
        VmUebernahmeWerteFrueherStrukturqualitaet : VmDialogFensterBasis
    {
        #region öffentliche Eigenschaften
        public List<DateTime> lstTermineUebernahme
        {
            get { return _lstTermineUebernahme; }
            set
            {
                _lstTermineUebernahme = value;
                HinweisEigenschaftGeaendert("lstTermineUebernahme");
            }
        }

        public DateTime terminUebernahme
        {
            get { return _terminUebernahme; }
            set
            {
                _terminUebernahme = value;
                HinweisEigenschaftGeaendert("terminUebernahme");
            }
        }

        public RelayCommand kommandoUebernahmeFruehereUntersuchung
        {
            get
            {
                // Created on the first get and reused; kannUntersuchungUebernommenWerden is its
                // can-execute check.
                return _kommandoUebernahmeFruehereUntersuchung ??
                       (_kommandoUebernahmeFruehereUntersuchung =
                        new RelayCommand(uebernehmeFruehereUntersuchung,
                                         kannUntersuchungUebernommenWerden));
            }
        }

        #endregion // öffentliche Eigenschaften


        #region private Felder

        private List<DateTime> _lstTermineUebernahme;

        /// <summary>
        /// DateTime cannot be null, so MinValue marks that nothing is chosen; a list entry equal to
        /// MinValue could therefore never be taken over.
        /// </summary>
        private DateTime _terminUebernahme = DateTime.MinValue;


        private RelayCommand _kommandoUebernahmeFruehereUntersuchung;

        #endregion // private Felder

        #region Konstruktoren

        public VmUebernahmeWerteFrueherStrukturqualitaet(List<DateTime> listeTermine)
        {
            lstTermineUebernahme = listeTermine;
        }

        #endregion // Konstruktoren

        #region private Methoden

        private void uebernehmeFruehereUntersuchung()
        {
            dialogErgebnis = true;
        }

        private bool kannUntersuchungUebernommenWerden()
        {
            // Example: right after construction terminUebernahme is still MinValue, so this
            // returns false and the command is disabled until a date is selected.
            return terminUebernahme != DateTime.MinValue;
        }
        #endregion // private Methoden
    }
}
