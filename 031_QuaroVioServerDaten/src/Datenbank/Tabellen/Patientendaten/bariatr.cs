/*
 * Maps dpv_patientendaten.bariatr rows to an Entity Framework entity with key auf_dat then pat_nr,
 * a date-only bariat_dat, a methode of up to 30 characters and a lazily loadable verlauf link.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

[Table ( "dpv_patientendaten.bariatr" )]
public class bariatr : DatenbankPatientendatenBasis
  {
  /// <summary>
  /// Returns pat_nr only; two rows for patient 7 on different auf_dat both give 7.
  /// </summary>
  public override int primaerschluessel => this.pat_nr;

  [Key]
  [Column ( Order = 0, TypeName = "date" )]
  public DateTime auf_dat { get; set; }

  [Column ( TypeName = "date" )]
  public DateTime? bariat_dat { get; set; }

  [StringLength ( 1 )]
  public string bariatfuz { get; set; }

  [StringLength ( 30 )]
  public string methode { get; set; }

  [Key]
  [Column ( Order = 1 )]
  public int pat_nr { get; set; }

  [StringLength ( 5 )]
  public string signatur { get; set; }

  public virtual verlauf verlauf { get; set; }
  }
