using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System
{
  /// <summary>
  /// Row DTO for HbA1c reference data. datum is a non-nullable DateTime, so an unset value
  /// serializes as DateTime.MinValue; mittel and standard are nullable doubles.
  /// </summary>
  [DataContract]
  public class sdshba1cDTO : DTOTabelleBasis
  {

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string bestmeth { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ date (4 Byte).
    /// </summary>
    [DataMember]
    public DateTime datum { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int hba1c_id { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string hersteller { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ numeric (8 Byte).
    /// </summary>
    [DataMember]
    public double? mittel { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string signatur { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ numeric (8 Byte).
    /// </summary>
    [DataMember]
    public double? standard { get; set; }
  }
}
