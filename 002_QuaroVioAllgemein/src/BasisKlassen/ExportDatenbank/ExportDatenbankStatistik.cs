/*
 * Export entry whose data folder becomes "statist" whenever it is set through this type, whatever
 * the value.
 */
using System.Runtime.Serialization;

namespace QuaroVio.Allgemein.BasisKlassen.ExportDatenbank
{
    [DataContract]
    public class ExportDatenbankStatistik : ExportDatenbankBasis
    {
        [DataMember]
        public new string pfadMitDaten { get { return base.pfadMitDaten; } set { base.pfadMitDaten = "statist"; } }
    }
}
