using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System
{
  /// <summary>
  /// Row DTO for document templates. vrl_id is the only non-nullable member; geloescht and reihfolg
  /// are nullable, so callers must treat null as distinct from false or 0 when filtering or
  /// sorting.
  /// </summary>
  [DataContract]
  public class dpv_docvorlagenDTO : DTOTabelleBasis
  {

    /// <summary>
    /// Zugeordneter Wert von Typ boolean (1 Byte).
    /// </summary>
    [DataMember]
    public bool? geloescht { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int? reihfolg { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ integer (4 Byte).
    /// </summary>
    [DataMember]
    public int vrl_id { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ PGSQL_Text (Textliste).
    /// </summary>
    [DataMember]
    public string vrlbesch { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string vrlname { get; set; }

    /// <summary>
    /// Zugeordneter Wert von Typ varchar (Textzeichen).
    /// </summary>
    [DataMember]
    public string vrlpfad { get; set; }
  }
}
