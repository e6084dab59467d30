/*
 * Maps dpv_system.import_bdtverl rows to an Entity Framework entity keyed by bdt_id. Its other
 * columns are short strings capped by StringLength, ranging from one character (trenner) to 20.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table ( "dpv_system.import_bdtverl" )]
public class import_bdtverl : DatenbankSystemBasis
  {
  [Key]
  public int bdt_id { get; set; }

  [StringLength ( 20 )]
  public string dpvbez { get; set; }

  [StringLength ( 20 )]
  public string dpvident { get; set; }

  [StringLength ( 5 )]
  public string einheit { get; set; }

  [StringLength ( 4 )]
  public string kennung { get; set; }

  [StringLength ( 15 )]
  public string parameter { get; set; }

  /// <summary>
  /// StringLength(1) allows at most one character, so Entity Framework validation rejects a longer
  /// trenner when changes are saved.
  /// </summary>
  [StringLength ( 1 )]
  public string trenner { get; set; }

  public override int primaerschluessel => this.bdt_id;
  }
