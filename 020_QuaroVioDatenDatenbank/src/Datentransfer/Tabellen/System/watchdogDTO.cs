using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System
{
  /// <summary>
  /// Row DTO for a watchdog entry; aktiv is nullable, so null must not be taken as inactive without
  /// a choice.
  /// </summary>
  [DataContract]
  public class watchdogDTO : DTOTabelleBasis
  {

    /// <summary>
    /// Zugeordneter Wert von Typ boolean (1 Byte).
    /// </summary>
    [DataMember]
    public bool? aktiv { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int wd_id { get; set; }
  }
}
