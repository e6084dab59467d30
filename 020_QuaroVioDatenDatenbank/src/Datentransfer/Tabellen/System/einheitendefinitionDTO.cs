using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System
{
  /// <summary>
  /// Row DTO linking a unit definition (def_id) to a date and signature; datum is nullable, def_id
  /// defaults to 0 when absent.
  /// </summary>
  [DataContract]
  public class einheitendefinitionDTO : DTOTabelleBasis
  {

    /// <summary>
    /// Zugeordneter Wert von Typ date (4 Byte).
    /// </summary>
    [DataMember]
    public DateTime? datum { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int def_id { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string signatur { get; set; }
  }
}
