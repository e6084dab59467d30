/*
 * Serves an input sub-mask whose data object comes from the parent data sheet view model's
 * datenUntermaske, and lets the user choose genotypes in a modal dialog. The constructor fills the
 * data object and takes stamm from the parent. The genotype command reads
 * stamm.mukoviszidoseGenotyp and writes a confirmed selection back to the same stamm.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Client.Patient.BasisKlassen;

using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmMukoviszidose : VmEingabeUntermaskenBasis
        {
        private Mukoviszidose _mukoviszidose;

        private Stamm _stamm;

        private RelayCommand _kommandoGenotyp;

        public Mukoviszidose mukoviszidose
            {
            get => _mukoviszidose;
            set => _mukoviszidose = value;
            }

        public Stamm stamm
            {
            get => _stamm;
            set => _stamm = value;
            }

        /// <summary>
        /// Created on the first read and cached, so every later binding gets the same command
        /// instance.
        /// </summary>
        public RelayCommand kommandoGenotyp
            {
            get
                {
                if (_kommandoGenotyp == null)
                    {
                    _kommandoGenotyp = new RelayCommand(waehleGenotyp);
                    }

                return _kommandoGenotyp;
                }
            }

        public VmMukoviszidose(VmDatenblatt vmDatenblattUebergeordnet)
            {
            _vmUebergeordnet = vmDatenblattUebergeordnet;

            this._vmDatenblattUebergeordnet = vmDatenblattUebergeordnet;

            // The cast throws InvalidCastException if the parent's datenUntermaske is not a
            // Mukoviszidose.
            mukoviszidose = (Mukoviszidose)_vmDatenblattUebergeordnet.datenUntermaske;

            // Height from the parent's verlauf is assigned before setzeAlter runs.
            mukoviszidose.groesseVerlauf = _vmDatenblattUebergeordnet.verlauf.groesse;

            mukoviszidose.setzeAlter();

            stamm = _vmDatenblattUebergeordnet.stamm;
            }

        /// <summary>
        /// Writes nothing back on cancel or when no selection comes back, so stamm keeps its
        /// previous genotype then.
        /// </summary>
        private void waehleGenotyp()
            {

            QuaroVio.Client.DialogFenster.ViewModels.VmGenotyp vmGenotyp;

            QuaroVio.Client.DialogFenster.Fenster.FnstrGenotyp genotyp = new FnstrGenotyp();

            vmGenotyp = new VmGenotyp(stamm.mukoviszidoseGenotyp);

            genotyp.DataContext = vmGenotyp;

            genotyp.ShowDialog();

            if (vmGenotyp.dialogErgebnis == true && vmGenotyp.ausgewaehlteGenotypen != null)
                {
                stamm.mukoviszidoseGenotyp = vmGenotyp.ausgewaehlteGenotypen;
                }
            }

        /// <summary>
        /// No checks apply to this mask, so saving is never blocked here.
        /// </summary>
        public override bool validiereDaten()
            {
            return true;
            }
        }
    }
