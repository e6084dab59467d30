using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
  /// <summary>
  /// Row DTO for an obesity surgery record. pat_nr and auf_dat are required and default to 0 and
  /// DateTime.MinValue when unset; the surgery date bariat_dat may be null.
  /// </summary>
  [DataContract]
  public class bariatrDTO : DTOTabelleBasis
  {

    /// <summary>
    /// Zugeordneter Wert von Typ date (4 Byte).
    /// </summary>
    [DataMember]
    public DateTime auf_dat { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ date (4 Byte).
    /// </summary>
    [DataMember]
    public DateTime? bariat_dat { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string bariatfuz { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string methode { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int pat_nr { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string signatur { get; set; }
  }
}
