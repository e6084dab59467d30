/*
 * Holds one row of the diagnosen table as a data contract. DataContractSerializer reads and writes
 * each DataMember auto-property under its own name, with no logic in between. The columns mix
 * nullable dates, strings and ints.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    /// <summary>
    /// Data Transfer Object für die Tabelle diagnosen
    /// </summary>
    /// <remarks>Coodegeneration</remarks>
	[DataContract]
	public class diagnosenDTO : DTOTabelleBasis
	{
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? auf_dat 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? b_diag 
        { 
            // b_diag, d_diag and e_diag are all DateTime?, so each can be empty independently.
            // b_diag_f and e_diag_f are separate strings that the class does not fill from them.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string b_diag_f 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? d_diag 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string d_seite 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string d_status 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? e_diag 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string e_diag_f 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int icd_id 
        { 
            // Non-nullable, so an instance built without it carries 0. It is not checked against
            // icdcode or icdbeschr.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string icdbeschr 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string icdcode 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int? pat_nr 
        { 
            // int? here, unlike the non-nullable pat_nr in diabetikDTO and freiinsDTO, so a row
            // may carry null.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string signatur 
        { 
            get; set; 
        }
        
    }
}
