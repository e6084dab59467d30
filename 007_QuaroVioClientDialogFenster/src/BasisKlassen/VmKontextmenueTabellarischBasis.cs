/*
 * Context menu view model for tabular history data. It holds the Stamm record and a label for the
 * characteristic, which is taken from the VerlaufTabelleListe passed to the constructor.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.DialogFenster.BasisKlassen
{
    public class VmKontextmenueTabellarischBasis : VmKontextmenueBasis
    {
        private Stamm _stamm;
        private VerlaufTabelleListe _listeVerlauf;
        private string _beschriftungMerkmal;
        #region Eigenschaften
        public Stamm stamm
        {
            get
            {
                return _stamm;
            }
            set
            {
                _stamm = value;
                HinweisEigenschaftGeaendert(nameof(stamm));
            }
        }
        public VerlaufTabelleListe listeVerlauf
        {
            get
            {
                return _listeVerlauf;
            }
            set
            {
                _listeVerlauf = value;
                HinweisEigenschaftGeaendert(nameof(listeVerlauf));
            }
        }
        public string beschriftungMerkmal
        {
            get
            {
                return _beschriftungMerkmal;
            }
            set
            {
                _beschriftungMerkmal = value;
                HinweisEigenschaftGeaendert(nameof(beschriftungMerkmal));
            }
        }
        #endregion
        #region Konstruktor
        /// <summary>
        /// The constructor sets only stamm and, when the list is not null, beschriftungMerkmal. The
        /// listeVerlauf property is not filled from lstVerlaufTabelle here, so it stays null until
        /// it is assigned.
        /// </summary>
        public VmKontextmenueTabellarischBasis(Stamm stamm, VerlaufTabelleListe lstVerlaufTabelle)
        {
            this.stamm = stamm;
            // A null list leaves beschriftungMerkmal null.
            if (lstVerlaufTabelle != null)
            {
                beschriftungMerkmal = lstVerlaufTabelle.BeschriftungMerkmal;
            }
        }
        #endregion
    }
}
