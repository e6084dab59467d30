/*
 * Holds one row of the fotos table as a data contract. Each DataMember auto-property is serialized
 * under its own name by DataContractSerializer. Only values are carried; the class does no file
 * access.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    /// <summary>
    /// Data Transfer Object für die Tabelle fotos
    /// </summary>
    /// <remarks>Coodegeneration</remarks>
	[DataContract]
	public class fotosDTO : DTOTabelleBasis
	{
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int? art 
        { 
            // int?, so null and 0 are distinct values.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? auf_dat 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string bemerkung 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int foto_id 
        { 
            // Non-nullable, so 0 is what an instance holds until it is set.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string foto_name 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string foto_pfad 
        { 
            // Only text: nothing here checks that the path exists or matches foto_name.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int? pat_nr 
        { 
            // int? here, so a row may have no value.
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
