/*
 * Combines the medication, eye finding and CGMS data that belong to the parent's examination
 * appointment on one therapy page. CGMS is handled by a nested VmCGMS, and the SWEET medication
 * list is built from the parent's verlauf and the loaded medikation. Validation writes the list
 * back into verlauf and medikation and then asks the parent's vmVerlauf to take over the
 * medication. Taking over an earlier examination copies its medication and rebuilds the list.
 */
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Augenbefund;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Medikation;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmSWEET : VmBasisVerlaufTherapie
    {
        private MedikamentSWEETListe _lstMedikamentSeiteSWEET;

        /// <summary>
        /// Loaded once when the view model is created and never replaced.
        /// </summary>
        private readonly DiagnoseAugenuntersuchungListe _lstAugenuntersuchung
            = DiagnoseAugenuntersuchung.ladeListe();

        private Augenbefund _augenbefund;

        private VmCGMS _vmCGMS;

        public MedikamentSWEETListe lstMedikamentSeiteSWEET
            {
            get => _lstMedikamentSeiteSWEET;
            set
                {
                _lstMedikamentSeiteSWEET = value;
                // Raises the change notification so the view rebinds whenever the list is
                // replaced, for example after copying an earlier examination.
                HinweisEigenschaftGeaendert("lstMedikamentSeiteSWEET");
                }
            }

        public DiagnoseAugenuntersuchungListe lstAugenuntersuchung => _lstAugenuntersuchung;

        public Augenbefund augenbefund
            {
            get => _augenbefund;
            set => _augenbefund = value;
            }

        public VmCGMS vmCGMS
            {
            get => _vmCGMS;
            set => _vmCGMS = value;
            }

        public VmSWEET(VmDatenblatt vmDatenblattUebergeordnet)
            {
            _vmUebergeordnet = vmDatenblattUebergeordnet;

            _vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;

            verlauf = null;

            verlauf = _vmDatenblattUebergeordnet.verlauf;

            // Must run before the next two steps, because VmCGMS receives cgms and the medication
            // list is built from medikation, both loaded by this call.
            holeAbhaengigeUntermasken();

            vmCGMS = new VmCGMS(vmDatenblattUebergeordnet, cgms);

            lstMedikamentSeiteSWEET = MedikamentSWEET.ladeListe(_vmDatenblattUebergeordnet.verlauf, this.medikation);
            }

        public bool validiereMedikation()
            {
            // An incomplete list returns false before anything is written, so verlauf and
            // medikation stay unchanged.
            if (!lstMedikamentSeiteSWEET.pruefeMedikationVollstaendig())
                {
                return false;
                }

            lstMedikamentSeiteSWEET.schreibeMedikamentWerte(_vmDatenblattUebergeordnet.verlauf,
                medikation);

            // Runs after the values have been written into verlauf and medikation.
            _vmDatenblattUebergeordnet.vmVerlauf.uebernehmeMedikationInVerlauf();

            return true;
            }

        public override bool validiereDaten()
            {
            bool medValide = validiereMedikation();

            // Only the medication decides validity; the eye finding and CGMS data are not checked
            // here.
            return medValide;
            }

        protected override void holeAbhaengigeUntermasken()
            {
            medikation = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<Medikation>();

            augenbefund = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<Augenbefund>();

            cgms = _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatumTermin<CGMS>();
            }

        protected override void uebernehmeMedikationFruehereUntersuchung(BasisUntersuchungsdatenPatient datenUebernahme)
            {
            // The earlier Medikation is loaded for the source examination's date and the parent's
            // signatur, then copied into the current medikation.
            medikation.uebernehmeMedikationFruehereUntersuchung(
                _vmDatenblattUebergeordnet.ladeDatenZuUntersuchungsdatum<Medikation>(
                    datenUebernahme.untersuchungsdatum, _vmDatenblattUebergeordnet.signatur));

            verlauf.uebernehmeMedikationFruehereUntersuchung(
                (Verlauf)datenUebernahme);

            // Rebuilt through the property so the view is notified of the copied medication.
            this.lstMedikamentSeiteSWEET = MedikamentSWEET.ladeListe(verlauf, this.medikation);
            }
        }
    }
