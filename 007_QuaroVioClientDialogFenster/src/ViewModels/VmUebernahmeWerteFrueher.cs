/*
 * Offers a list of earlier appointments from which values can be taken over, with a window title
 * looked up in the language strings. Two commands close the dialog with dialogErgebnis true. One
 * takes over the selected appointment and is enabled only when terminUebernahme is set. The other
 * takes over an average and records this in WurdeButtonUebernahmeDurchschnittGeklickt, so a caller
 * can tell the two apart. Two flags decide whether the average button and the insulin dilution
 * factor are shown.
 */
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmUebernahmeWerteFrueher : VmDialogFensterBasis
    {
        #region öffentliche Eigenschaften
        public TerminListe lstTermineUebernahme
        {
            get { return _lstTermineUebernahme; }
            set
            {
                _lstTermineUebernahme = value;
                HinweisEigenschaftGeaendert("lstTermineUebernahme");
            }
        }

        public Termin terminUebernahme
        {
            get { return _terminUebernahme; }
            set
            {
                _terminUebernahme = value;
                HinweisEigenschaftGeaendert("terminUebernahme");
            }
        }

        public bool SollButtonUebernahmeDurchschnittAngezeigtWerden
        {
            get { return _sollButtonUebernahmeDurchschnittAngezeigtWerden; }
            set
            {
                _sollButtonUebernahmeDurchschnittAngezeigtWerden = value;
                HinweisEigenschaftGeaendert("SollButtonUebernahmeDurchschnittAngezeigtWerden");
            }
        }

        public bool SollFaktorVerduennungInsulinAngezeigtWerden
        {
            get { return _sollFaktorVerduennungInsulinAngezeigtWerden; }
            set
            {
                _sollFaktorVerduennungInsulinAngezeigtWerden = value;
                HinweisEigenschaftGeaendert("SollFaktorVerduennungInsulinAngezeigtWerden");
            }
        }

        /// <summary>
        /// Starts at 1 from its field initialiser when nothing else sets it.
        /// </summary>
        public int FaktorVerduennungInsulin
        {
            get { return _faktorVerduennungInsulin; }
            set
            {
                _faktorVerduennungInsulin = value;
                HinweisEigenschaftGeaendert("FaktorVerduennungInsulin");
            }
        }

        /// <summary>
        /// The setter is private: only UebernehmeWertDurchschnitt sets it, and once it is true it
        /// stays true.
        /// </summary>
        public bool WurdeButtonUebernahmeDurchschnittGeklickt
        {
            get { return _wurdeButtonUebernahmeDurchschnittGeklickt; }
            private set { _wurdeButtonUebernahmeDurchschnittGeklickt = value; }
        }

        /// <summary>
        /// The setter expects a language-string key, not display text; it stores
        /// ladeZeichenKetten(value), so reading the property back returns the looked-up text.
        /// </summary>
        public string FensterTitel
        {
            get { return _fensterTitel; }
            set
            {
                _fensterTitel = ladeZeichenKetten(value);
                HinweisEigenschaftGeaendert("FensterTitel");
            }
        }
        #endregion // öffentliche Eigenschaften

        #region private Felder
        private TerminListe _lstTermineUebernahme;

        private Termin _terminUebernahme;

        private bool _sollButtonUebernahmeDurchschnittAngezeigtWerden;

        private bool _sollFaktorVerduennungInsulinAngezeigtWerden;

        private int _faktorVerduennungInsulin = 1;


        private bool _wurdeButtonUebernahmeDurchschnittGeklickt;

        private string _fensterTitel;
        #endregion // private Felder

        #region Kommandos
        public RelayCommand kommandoUebernahmeFruehereUntersuchung
        {
            get
            {
                // kannUntersuchungUebernommenWerden is the can-execute check, so the command stays
                // disabled until an appointment is selected.
                return _kommandoUebernahmeFruehereUntersuchung ??
                       (_kommandoUebernahmeFruehereUntersuchung =
                        new RelayCommand(uebernehmeFruehereUntersuchung,
                                         kannUntersuchungUebernommenWerden));
            }
        }

        public RelayCommand KommandoUebernahmeDurchschnitt
        {
            // This command has no can-execute check and so does not need a selected appointment.
            get { return _kommandoUebernahmeDurchschnitt ?? (_kommandoUebernahmeDurchschnitt = new RelayCommand(UebernehmeWertDurchschnitt)); }
        }

        private RelayCommand _kommandoUebernahmeFruehereUntersuchung;

        private RelayCommand _kommandoUebernahmeDurchschnitt;
        #endregion // Kommandos

        #region Konstruktoren
        public VmUebernahmeWerteFrueher(TerminListe listeTermine, string wbTitel)
        {
            lstTermineUebernahme = listeTermine;
            FensterTitel = wbTitel;
        }

        #endregion // Konstruktoren

        #region private Methoden

        private void uebernehmeFruehereUntersuchung()
        {
            // Only the result is set; the chosen appointment remains available in
            // terminUebernahme.
            dialogErgebnis = true;
        }

        private void UebernehmeWertDurchschnitt()
        {
            // The flag is set before dialogErgebnis, so it is already in place for anything that
            // reacts to the result.
            WurdeButtonUebernahmeDurchschnittGeklickt = true;
            dialogErgebnis = true;
        }

        private bool kannUntersuchungUebernommenWerden()
        {
            return terminUebernahme != null;
        }
        #endregion // private Methoden
    }
}
