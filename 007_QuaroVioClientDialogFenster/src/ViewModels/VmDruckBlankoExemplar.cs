/*
 * Holds the number of blank copies to print, starting at one, and a flag that the print command
 * sets.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmDruckBlankoExemplar : VmDialogFensterBasis
    {
        #region Felder

        /// <summary>
        /// Defaults to STANDARDANZAHL, i.e. one copy; the setter applies no bounds, so any int
        /// value passes through.
        /// </summary>
        private int _anzahlAusgaben = STANDARDANZAHL;
        private bool _sollDrucken;

        private RelayCommand _kommandoDrucken;

        private const int STANDARDANZAHL = 1;

        #endregion

        #region Eigenschaften

        public int anzahlAusgaben
        {
            get { return _anzahlAusgaben; }
            set
            {
                _anzahlAusgaben = value;
                HinweisEigenschaftGeaendert(nameof(anzahlAusgaben));
            }
        }

        public bool sollDrucken
        {
            get { return _sollDrucken; }
            // No change notification; within this class it is set only by drucken.
            set { _sollDrucken = value; }
        }


        #endregion

        #region Kommandos

        public RelayCommand kommandoDrucken
        {
            get
            {
                if (_kommandoDrucken == null)
                {
                    _kommandoDrucken = new RelayCommand(drucken);
                }
                return _kommandoDrucken;
            }
        }

        #endregion

        #region Konstruktoren

        public VmDruckBlankoExemplar()
        {
        }

        #endregion

        #region Methoden

        private void drucken()
        {
            // The print request is signalled through sollDrucken, while dialogErgebnis receives
            // false.
            sollDrucken = true;
            dialogErgebnis = false;
        }

        #endregion
    }
}
