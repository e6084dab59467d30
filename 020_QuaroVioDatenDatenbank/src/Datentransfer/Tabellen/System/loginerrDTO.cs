using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System
{
  /// <summary>
  /// Row DTO for a failed login entry; le_id is the required key and zeitpnkt is a nullable
  /// timestamp without time zone.
  /// </summary>
  [DataContract]
  public class loginerrDTO : DTOTabelleBasis
  {

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string dpv_ben { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int le_id { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string pc_name { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string win_ben { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ timestamp without time zone (8 Byte).
    /// </summary>
    [DataMember]
    public DateTime? zeitpnkt { get; set; }
  }
}
