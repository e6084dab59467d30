/*
 * Export entry whose display name is built from localized words and a patient number instead of
 * the file name.
 */
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Allgemein.BasisKlassen.ExportDatenbank
{
    [DataContract]
    public class ExportDatenbankCGM : ExportDatenbankBasis
    {
        private string _dateinameAnzeigeCGM;

        public string DateinameAnzeigeCGM
        {
            get { return _dateinameAnzeigeCGM; }
            set { _dateinameAnzeigeCGM = value; }
        }

        [DataMember]
        public new string pfadMitDaten
        {
            get { return base.pfadMitDaten; }
            // Any assigned value is ignored and "cgms" is stored, so deserialization through this
            // member also yields that folder.
            set { base.pfadMitDaten = "cgms"; }
        }
        /// <summary>
        /// Null until setzeBezeichnungAnzeige runs. That name is not a data member, so it has to be
        /// set again after deserialization.
        /// </summary>
        public override string DateinameAnzeige
        {
            get { return _dateinameAnzeigeCGM; }
        }
        /// <summary>
        /// Joins with "_", so patient number 123 gives "&lt;wbCGM
        /// text&gt;_&lt;wbPatientennummerKurz text&gt;_123".
        /// </summary>
        public void setzeBezeichnungAnzeige(string strPatientennummer)
        {
            string cgms = SprachDateien.ladeZeichenKetten("wbCGM");
            string patientennummerKurz = SprachDateien.ladeZeichenKetten("wbPatientennummerKurz");
            DateinameAnzeigeCGM = string.Join("_", cgms, patientennummerKurz, strPatientennummer);
        }
    }
}
