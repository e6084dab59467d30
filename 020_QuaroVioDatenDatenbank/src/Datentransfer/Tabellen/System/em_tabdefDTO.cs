using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System
{
  /// <summary>
  /// Row DTO for a table definition; em_id is non-nullable here, unlike em_reiterdefDTO.em_id, so a
  /// missing value arrives as 0.
  /// </summary>
  [DataContract]
  public class em_tabdefDTO : DTOTabelleBasis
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
    public int em_id { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string em_tab_nam { get; set; }
  }
}
