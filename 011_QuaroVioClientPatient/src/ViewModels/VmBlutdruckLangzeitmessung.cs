/*
 * View model for the long-term blood pressure measurement sub-mask. Its record comes from the
 * parent data sheet through aktualisiereVM. Writes to the nullable date go through
 * setzeDatumUnabhaengig before the view is notified. Validation always succeeds.
 */
using QuaroVio.Client.Patient.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System;

namespace QuaroVio.Client.Patient.ViewModels
{
    public class VmBlutdruckLangzeitmessung : VmEingabeUntermaskenUnabhaengigBasis
    {

        #region Felder
        private BlutdruckLangzeitmessung _blutdruckLangzeitmessung;

        #endregion Felder

        #region Eigenschaften
        public BlutdruckLangzeitmessung blutdruckLangzeitmessung
        {
            get
            {
                return _blutdruckLangzeitmessung;
            }
            set
            {
                _blutdruckLangzeitmessung = value;
            }
        }

        /// <summary>
        /// Untersuchungsdatum
        /// </summary>
        public DateTime? messdatumNullable
        {
            get
            {
                return blutdruckLangzeitmessung.messdatum;
            }
            // The stored date is whatever setzeDatumUnabhaengig returns for the old date, the new
            // value, the record and 100, not necessarily the value passed in. Both accessors need
            // blutdruckLangzeitmessung, which the constructor sets.
            set
            {
                blutdruckLangzeitmessung.messdatum = setzeDatumUnabhaengig(blutdruckLangzeitmessung.messdatum, value, blutdruckLangzeitmessung, 100);
                HinweisEigenschaftGeaendert();
            }
        }

        #endregion Eigenschaften

        #region Methoden

        public VmBlutdruckLangzeitmessung(VmDatenblatt vmDatenblattUebergeordnet)
        {
            blutdruckLangzeitmessung = aktualisiereVM<BlutdruckLangzeitmessung>(vmDatenblattUebergeordnet);
        }



        public override bool validiereDaten()
        {
            return true;
        }

        #endregion Methoden
    }
}
