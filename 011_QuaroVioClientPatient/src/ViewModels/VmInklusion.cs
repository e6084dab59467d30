/*
 * View model for the inclusion sub-mask. It offers the care-grade and disability-grade selection
 * lists, loaded once per instance. It edits the Inklusion record that the parent data sheet holds
 * as its current sub-mask data. Validation always succeeds.
 */
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Inklusion;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Windows;
using InklusionAuswahl = QuaroVio.Daten.AuswahlOptionen.Klassen.Inklusion;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmInklusion : VmEingabeUntermaskenBasis
    {

        #region Felder

        /// <summary>
        /// Liste der Pflegegrade
        /// </summary>
        private readonly InklusionAuswahl.PflegegradListe _listePflegegrade = InklusionAuswahl.Pflegegrad.ladeListe();

        /// <summary>
        /// Liste der Grade der Behinderung
        /// </summary>
        private readonly InklusionAuswahl.GradBehinderungListe _gradBehinderung = InklusionAuswahl.GradBehinderung.ladeListe();

        /// <summary>
        /// Objekt Inklusion
        /// </summary>
        private Inklusion _inklusion;

        #endregion Felder

        #region Eigenschaften

        /// <summary>
        /// Liste der Pflegegrade
        /// </summary>
        public InklusionAuswahl.PflegegradListe listePflegegrade
        {
            get
            {
                return _listePflegegrade;
            }
        }

        /// <summary>
        /// Liste der Grade der Behinderung
        /// </summary>
        public InklusionAuswahl.GradBehinderungListe gradBehinderung
        {
            get
            {
                return _gradBehinderung;
            }
        }

        /// <summary>
        /// Objekt Inklusion
        /// </summary>
        public Inklusion inklusion
        {
            get
            {
                return _inklusion;
            }
            set
            {
                // Raises the change notification so that replacing the record refreshes the fields
                // bound to it.
                _inklusion = value;
                HinweisEigenschaftGeaendert();
            }
        }

        #endregion Eigenschaften

        #region Methoden

        public VmInklusion(VmDatenblatt vmDatenblattUebergeordnet)
        {
            _vmUebergeordnet = vmDatenblattUebergeordnet; // Notwendig für Datenaustausch mit Ansicht
            // Must be assigned before datenUntermaske is read from it below.
            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;
            // The cast requires the parent's sub-mask data to be an Inklusion, otherwise
            // InvalidCastException is thrown. Assigning through the property also raises the
            // change notification.
            inklusion = (Inklusion)_vmDatenblattUebergeordnet.datenUntermaske;
        }

        public override bool validiereDaten()
        {
            return true;
        }

        #endregion Methoden
    }
}
