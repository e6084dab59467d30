/*
 * Abstract patient-input view-model base. It keeps the parent VmDatenblatt, a tab number with
 * change notification and an abstract validation hook. A helper opens the recipient overview
 * module, seeded with recipients already assigned in the parent's stamm.
 */
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.Patient.ViewModels;
using QuaroVio.Daten.Datenstrukturen.CalendarEvents;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Client.Allgemein.Befehle;
using QuaroVio.Daten.Datenstrukturen.ArztbriefHtml;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Auswahllisten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
using QuaroVio.Daten.AuswahlOptionen;

namespace QuaroVio.Client.Patient.BasisKlassen
{
    public abstract class VmEingabePatientendatenBasis : VmEingabeBasis
    {
        /// <summary>
        /// Plain reference with no change notification, so bindings do not see a new parent.
        /// </summary>
        private VmDatenblatt _VmDatenblattUebergeordnet;
        /// <summary>
        /// Liefert das übergeordnete <see cref="VmDatenblatt"/>.
        /// </summary>
        protected VmDatenblatt _vmDatenblattUebergeordnet 
        {
            get
            {
                return this._VmDatenblattUebergeordnet;
            }
            set
            {
                this._VmDatenblattUebergeordnet = value;
            }

        }

        private int _selektierteReiternummer;
        public int selektierteReiternummer
        {
            get
            {
                return _selektierteReiternummer;
            } 
            set
            {
                _selektierteReiternummer = value;
                // The literal must match the property name for bindings to refresh. The
                // notification fires even when the value is unchanged.
                HinweisEigenschaftGeaendert("selektierteReiternummer");
            }
        }


        public abstract bool validiereDaten();

        protected void rufeEmpfaengerAuswahlAuf(string bezModul)
        {
            // The parent and its stamm must be set first; a null parent or stamm makes this line
            // throw NullReferenceException.
            RufeAnderesModulAufGenerisch(new CmdZeigeModulSuche(bezModul,"FrmArztbriefempfaengerUebersicht","MnEmpfaengerUebersicht"),
                new EmpfaengerAuswahlZuPatient() {lstZugeordneteEmpfaenger = _vmDatenblattUebergeordnet.stamm.lstArztbriefempfaenger },
                "FrmDatenblatt", "MnDatenblatt", _vmUebergeordnet);//Rufe Modul Von Ueberweiser auf falls benötigt!
        }
    }
}
