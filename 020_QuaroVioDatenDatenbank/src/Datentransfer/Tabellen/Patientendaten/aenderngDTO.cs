using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
  /// <summary>
  /// Row DTO for a change log entry. aend_id is a long to match a serial identity key; a value of 0
  /// on insert lets the database assign it. pat_nr and the dates are nullable here, unlike the
  /// patient tables below.
  /// </summary>
  [DataContract]
  public class aenderngDTO : DTOTabelleBasis
  {
    /// <summary>
    /// Schlüsselfeld mit der Eigenschaft IDENTITY (SERIAL). Der Wert des Schlüssels ist bei INSERT Befehlen optional.
    /// </summary>
    [DataMember]
    public long aend_id { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ date (4 Byte).
    /// </summary>
    [DataMember]
    public DateTime? aenddate { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string alterwert { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string anwender { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ date (4 Byte).
    /// </summary>
    [DataMember]
    public DateTime? auf_dat { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string datei { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string feldname { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? pat_nr { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string version { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string wertlang { get; set; }
  }
}
