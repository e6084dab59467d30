/*
 * Holds one row of the freiins table as a data contract for DataContractSerializer, one DataMember
 * auto-property per column and serialized by name. Two dates and pat_nr are non-nullable; most
 * numeric members are double? or int?. No member is computed from the others.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    /// <summary>
    /// Data Transfer Object für die Tabelle freiins
    /// </summary>
    /// <remarks>Coodegeneration</remarks>
	[DataContract]
	public class freiinsDTO : DTOTabelleBasis
	{
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime auf_dat 
        { 
            // Non-nullable DateTime, so an instance never assigned here carries DateTime.MinValue
            // rather than null.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string bis_empf 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime datum 
        { 
            // Also non-nullable, so it shows DateTime.MinValue when unset. The time-like value
            // zeit is a separate string and is not combined with it.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public double? dbe 
        { 
            // dbe, ebe, edos, ges_be, ins_abw, kfa and verz are all double?: fractional, nullable
            // and stored as binary floating point.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public double? ebe 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public double? edos 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public double? ges_be 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int? ges_kal 
        { 
            // Unlike the neighbouring double? members, an int?, so a fractional value cannot be
            // stored here.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public double? ins_abw 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public double? kfa 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int pat_nr 
        { 
            // Non-nullable, so 0 when not set.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string praep 
        { 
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
        public bool? smrtpn 
        { 
            // bool? gives three states, null, true and false, unlike the plain bool intern in
            // diab_verwDTO.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string typa 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string typk 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public double? verz 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string zeit 
        { 
            // Text, not a TimeSpan or DateTime, so no parsing or range check happens on it.
            get; set; 
        }
        
    }
}
