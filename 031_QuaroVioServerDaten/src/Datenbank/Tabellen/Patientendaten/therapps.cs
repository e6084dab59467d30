/*
 * Maps dpv_patientendaten.therapps rows to an Entity Framework entity keyed by auf_dat then
 * pat_nr. All other values are bool? properties, so each one can be true, false or null, and each
 * row links to a verlauf.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

[Table ( "dpv_patientendaten.therapps" )]
public class therapps : DatenbankPatientendatenBasis
  {
  /// <summary>
  /// Returns pat_nr alone, so one patient's rows on different auf_dat share this value.
  /// </summary>
  public override int primaerschluessel => this.pat_nr;

  public bool? adhere { get; set; }

  /// <summary>
  /// Order 0 and 1 fix the composite key order that Entity Framework 6 needs when there are two
  /// [Key] properties.
  /// </summary>
  [Key]
  [Column ( Order = 0, TypeName = "date" )]
  public DateTime auf_dat { get; set; }

  public bool? esysta { get; set; }

  public bool? glucura { get; set; }

  public bool? hellobet { get; set; }

  public bool? liva { get; set; }

  public bool? mebix { get; set; }

  public bool? mydosec { get; set; }

  public bool? oviva { get; set; }

  [Key]
  [Column ( Order = 1 )]
  public int pat_nr { get; set; }

  [StringLength ( 5 )]
  public string signatur { get; set; }

  public bool? unahealth { get; set; }

  public bool? videaakt { get; set; }

  public bool? vitadio { get; set; }

  public bool? zanadio { get; set; }

  public virtual verlauf verlauf { get; set; }
  }
