using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System
{
  /// <summary>
  /// Row DTO for a serial letter; sb_id is the required key and inhalt holds an unbounded text
  /// column.
  /// </summary>
  [DataContract]
  public class serienbriefeDTO : DTOTabelleBasis
  {

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string bezeich { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ PGSQL_Text (Textliste).
    /// </summary>
    [DataMember]
    public string inhalt { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int sb_id { get; set; }
  }
}
