/*
 * Carries one row of the diab_verw table as a data contract, with no logic of its own. Each column
 * is a public auto-property marked DataMember, and DataContractSerializer writes it under the
 * property's own name.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    /// <summary>
    /// Data Transfer Object für die Tabelle diab_verw
    /// </summary>
    /// <remarks>Coodegeneration</remarks>
	[DataContract]
	public class diab_verwDTO : DTOTabelleBasis
	{
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string beziehung 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int? eineiig 
        { 
            // Nullable, so a missing value stays null instead of becoming 0.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public bool intern 
        { 
            // Plain bool, so an instance where this was never set reads as false, the same as an
            // explicit false.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string mehrling 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int pat_nr 
        { 
            // Non-nullable, so an instance built without setting it carries 0.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string signatur 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int verw_nr 
        { 
            get; set; 
        }
        
    }
}
