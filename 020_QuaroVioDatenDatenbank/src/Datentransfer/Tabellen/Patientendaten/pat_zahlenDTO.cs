/*
 * Holds one serializable row with three optional counts, anz_t1 to anz_t3, and an optional jahr.
 * pz_id is the only non-nullable member, and since no DateTime appears, no System alias is
 * declared.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    [DataContract()]
    public class pat_zahlenDTO : DTOTabelleBasis
    {


        [DataMember()]
        public int? anz_t1
        {
            get;
            set;
        }


        [DataMember()]
        public int? anz_t2
        {
            get;
            set;
        }


        [DataMember()]
        public int? anz_t3
        {
            get;
            set;
        }


        [DataMember()]
        public int? jahr
        {
            get;
            set;
        }


        [DataMember()]
        public int pz_id
        {
            get;
            set;
        }


        [DataMember()]
        public string signatur
        {
            get;
            set;
        }
    }
}
