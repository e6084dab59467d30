using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System
{
  /// <summary>
  /// Row DTO for a graph profile. id is required; id_templat and abstandard are nullable, so null
  /// must not be read as false or template 0.
  /// </summary>
  [DataContract]
  public class gr_profileDTO : DTOTabelleBasis
  {

    /// <summary>
    /// Zugeordneter Wert von Typ boolean (1 Byte).
    /// </summary>
    [DataMember]
    public bool? abstandard { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int id { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? id_templat { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string name { get; set; }
  }
}
