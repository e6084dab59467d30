/*
 * Maps dpv_system.import_einstell rows to an Entity Framework entity whose key is the string art
 * of up to 10 characters, so each art value has exactly one row. The other columns are nullable
 * bools, ints and strings. labausschl has no length limit, while pfad, pfversch and impdir_m each
 * allow up to 254 characters.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table ( "dpv_system.import_einstell" )]
public class import_einstell : DatenbankSystemBasis
  {
  /// <summary>
  /// The key is text rather than a number, so rows are identified by their art string.
  /// </summary>
  [Key]
  [StringLength ( 10 )]
  public string art { get; set; }

  [StringLength ( 4 )]
  public string endung { get; set; }

  public bool? filterdiab { get; set; }

  [StringLength ( 20 )]
  public string filtereinr { get; set; }

  public bool? grkligno { get; set; }

  [StringLength ( 254 )]
  public string impdir_m { get; set; }

  public string labausschl { get; set; }

  public bool? loesch { get; set; }

  public bool? pat_adt { get; set; }

  [StringLength ( 254 )]
  public string pfad { get; set; }

  [StringLength ( 254 )]
  public string pfversch { get; set; }

  public bool? protanzeig { get; set; }

  public int? verarbeit { get; set; }

  [StringLength ( 80 )]
  public string xslt_datei { get; set; }

  public int? zeitraum { get; set; }

  public override int primaerschluessel => throw new NotImplementedException ();
  }
