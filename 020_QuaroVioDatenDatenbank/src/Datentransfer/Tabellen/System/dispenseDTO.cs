using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System
{
  /// <summary>
  /// Row DTO for the dispense table, serialized by the data contract serializer; schluessel is
  /// non-nullable, so an absent value deserializes as 0 rather than null.
  /// </summary>
  [DataContract]
  public class dispenseDTO : DTOTabelleBasis
  {

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int schluessel { get; set; }
  }
}
