using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Datenaustausch.ViewModels.TreeViewViewModels
{
    /// <summary>
    /// Termin eines importierten Patienten als Kind seines Patienten im TreeView des Datenimports
    /// </summary>
    public class VmTreeViewTermin : VmTreeViewItemBasis
    {
        private readonly Verlauf _termin;

        /// <summary>
        /// Termin (Verlauf) aus den Importdaten
        /// </summary>
        public Verlauf termin
        {
            get { return _termin; }
        }

        /// <summary>
        /// Konstruktor: ein Termin hat keine Kinder
        /// </summary>
        /// <param name="termin"></param>
        /// <param name="patient"></param>
        public VmTreeViewTermin(Verlauf termin, VmTreeViewPatient patient) : base(patient, false)
        {
            _termin = termin;
        }
    }
}
