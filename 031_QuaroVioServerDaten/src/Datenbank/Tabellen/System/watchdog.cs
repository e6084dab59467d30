/*
 * Maps dpv_system.watchdog rows to an entity keyed by wd_id. Its only other value is aktiv, which
 * can be true, false or null.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table ( "dpv_system.watchdog" )]
public class watchdog : DatenbankSystemBasis
  {
  public bool? aktiv { get; set; }

  [Key]
  public int wd_id { get; set; }

  public override int primaerschluessel => this.wd_id;
  }
