using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System
{
  /// <summary>
  /// Row DTO for a tab definition. emr_id is the required key; the owner em_id, order reihfolg and
  /// grid size zeilen and spalten may all be null.
  /// </summary>
  [DataContract]
  public class em_reiterdefDTO : DTOTabelleBasis
  {

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string beschrift { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? em_id { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int emr_id { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? reihfolg { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? spalten { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? zeilen { get; set; }
  }
}
