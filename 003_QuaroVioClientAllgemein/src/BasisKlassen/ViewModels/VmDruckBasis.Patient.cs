/*
 * Adds the patient to the print viewmodel. Every set raises a change notice, even for the same or
 * a null value, so bound print templates reread it.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Allgemein.BasisKlassen.ViewModels
{
    /// <summary>
    /// Der Patient, dessen Daten der Ausdruck zeigt
    /// </summary>
    public partial class VmDruckBasis
    {
        private Patient _patient;

        public Patient patient
        {
            get { return _patient; }
            set
            {
                _patient = value;
                HinweisEigenschaftGeaendert(nameof(patient));
            }
        }
    }
}
