/*
 * Holds one serializable patient-data row: the text notiz, an optional count gespraeche and an
 * optional flag telefon, alongside the non-nullable pat_nr and auf_dat.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using System = global::System;
    [DataContract()]
    public class patmemoDTO : DTOTabelleBasis
    {


        [DataMember()]
        public System.DateTime auf_dat
        {
            get;
            set;
        }


        [DataMember()]
        public int? gespraeche
        {
            get;
            set;
        }


        /// <summary>
        /// notiz has no length limit or trimming in this class, so text of any size, empty or null
        /// is passed on unchanged.
        /// </summary>
        [DataMember()]
        public string notiz
        {
            get;
            set;
        }


        [DataMember()]
        public int pat_nr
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


        [DataMember()]
        public bool? telefon
        {
            get;
            set;
        }
    }
}
