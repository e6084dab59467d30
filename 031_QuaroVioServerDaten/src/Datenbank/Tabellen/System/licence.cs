/*
 * Maps dpv_system.licence rows to an Entity Framework entity keyed by a version string of up to 30
 * characters. Each row also holds two date-only columns, a nullable agreement bool and a benutzer
 * of up to 50 characters.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table ( "dpv_system.licence" )]
public class licence : DatenbankSystemBasis
  {
  [Key]
  [StringLength ( 30 )]
  public string version { get; set; }

  [Column ( TypeName = "date" )]
  public DateTime? agreedate { get; set; }

  public bool? agreement { get; set; }

  [StringLength ( 50 )]
  public string benutzer { get; set; }

  [Column ( TypeName = "date" )]
  public DateTime? installdat { get; set; }

  public override int primaerschluessel => throw new NotImplementedException ();
  }
