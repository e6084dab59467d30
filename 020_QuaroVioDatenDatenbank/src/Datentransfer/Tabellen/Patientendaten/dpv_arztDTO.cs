/*
 * Holds one row of the dpv_arzt table as a data contract. Every DataMember auto-property is read
 * and written by DataContractSerializer under its own name. All columns except a_id are strings
 * that may be null.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    /// <summary>
    /// Data Transfer Object für die Tabelle dpv_arzt
    /// </summary>
    /// <remarks>Coodegeneration</remarks>
	[DataContract]
	public class dpv_arztDTO : DTOTabelleBasis
	{
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string a_anrede 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string a_fax 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int a_id 
        { 
            // The only non-nullable member, so an instance created without setting it carries 0.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string a_inst 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string a_land 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string a_nname 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string a_ort 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string a_plz 
        { 
            // Held as text, so any characters, including leading zeros, pass through unchanged.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string a_strasse 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string a_tel 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string a_titel 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string a_vname 
        { 
            // Like the other a_ members, a plain string with no format or length check in this
            // class.
            get; set; 
        }
        
    }
}
