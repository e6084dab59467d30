/*
 * Holds one row of the dssperre table as a data contract, with DataContractSerializer reading and
 * writing each DataMember auto-property by name. The class stores values only and enforces nothing
 * about them.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    /// <summary>
    /// Data Transfer Object für die Tabelle dssperre
    /// </summary>
    /// <remarks>Coodegeneration</remarks>
	[DataContract]
	public class dssperreDTO : DTOTabelleBasis
	{
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string anwender 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string computer 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public string datei 
        { 
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public int identnr 
        { 
            // Non-nullable, so an unset instance carries 0.
            get; set; 
        }
        
        /// <remarks>Quelle: syscolumns</remarks>
        [DataMember]
        public DateTime? sperrdat 
        { 
            // DateTime?, so a row may carry no date. Its Kind is whatever the caller or
            // deserializer assigned.
            get; set; 
        }
        
    }
}
