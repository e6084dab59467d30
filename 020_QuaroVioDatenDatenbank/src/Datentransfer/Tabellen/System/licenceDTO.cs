using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System
{
  /// <summary>
  /// Row DTO for licence data; both dates and the agreement flag are nullable, so a row without
  /// agreement yields null, not false.
  /// </summary>
  [DataContract]
  public class licenceDTO : DTOTabelleBasis
  {

    /// <summary>
    /// Zugeordneter Wert von Typ date (4 Byte).
    /// </summary>
    [DataMember]
    public DateTime? agreedate { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ boolean (1 Byte).
    /// </summary>
    [DataMember]
    public bool? agreement { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string benutzer { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ date (4 Byte).
    /// </summary>
    [DataMember]
    public DateTime? installdat { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string version { get; set; }
  }
}
