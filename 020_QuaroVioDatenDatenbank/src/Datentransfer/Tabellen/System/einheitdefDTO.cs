using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System
{
  /// <summary>
  /// Row DTO for unit definitions. og and ug are nullable doubles, so a missing bound stays null
  /// instead of becoming 0; any range check on a value must handle either bound being absent.
  /// Numeric columns are carried as double, so decimal digits can lose precision.
  /// </summary>
  [DataContract]
  public class einheitdefDTO : DTOTabelleBasis
  {

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int def_id { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string einheit { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ numeric (8 Byte).
    /// </summary>
    [DataMember]
    public double? og { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string param { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string signatur { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string stellen { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ numeric (8 Byte).
    /// </summary>
    [DataMember]
    public double? ug { get; set; }
  }
}
