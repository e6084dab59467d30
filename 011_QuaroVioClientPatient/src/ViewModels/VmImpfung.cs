/*
 * View model for the vaccination sub-mask. Its record comes through aktualisiereVM, and validation
 * is left to the record's own validierung.
 */
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Windows;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmImpfung : VmEingabeUntermaskenUnabhaengigBasis
    {

        #region Felder

        private Impfung _impfung;

        #endregion Felder

        #region Eigenschaften

        /// <summary>
        /// Objekt der Klasse Impfung
        /// </summary>
        public Impfung impfung
        {
            get
            {
                return _impfung;
            }
            set
            {
                _impfung = value;
            }
        }

        public Visibility sichtbarkeitZosterImpfung
        {
            get
            {
                // The comparison is strict: at age 50 the zoster section stays collapsed, and at
                // 51 it is shown. No change notification is raised for this property.
                if (impfung.alter > 50)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        #endregion Eigenschaften

        #region Methoden

        public VmImpfung(VmDatenblatt vmDatenblattUebergeordnet)
        {
            impfung = aktualisiereVM<Impfung>(vmDatenblattUebergeordnet);
        }

        public override bool validiereDaten()
        {
            return impfung.validierung();
        }

        #endregion Methoden
    }
}
