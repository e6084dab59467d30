/*
 * Maps dpv_system.sdshba1c rows to an entity keyed by hba1c_id. Each row holds a required datum,
 * two strings of up to 180 characters and the nullable doubles mittel and standard.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table ( "dpv_system.sdshba1c" )]
public class sdshba1c : DatenbankSystemBasis
  {
  [Key]
  public int hba1c_id { get; set; }

  [StringLength ( 180 )]
  public string bestmeth { get; set; }

  /// <summary>
  /// datum is a non-nullable DateTime, so every row has a date. The date column type drops its time
  /// part when stored.
  /// </summary>
  [Column ( TypeName = "date" )]
  public DateTime datum { get; set; }

  [StringLength ( 180 )]
  public string hersteller { get; set; }

  public double? mittel { get; set; }

  [StringLength ( 5 )]
  public string signatur { get; set; }

  public double? standard { get; set; }

  public override int primaerschluessel => this.hba1c_id;
  }
