/*
 * Maps each row of dpv_patientendaten.aktschw to an Entity Framework entity whose key combines
 * auf_dat and pat_nr, so one patient can have one row per date. Only the two key properties are
 * non-nullable; the other values are nullable ints or strings, many capped at one character. The
 * virtual verlauf property links each row to a verlauf entity, and primaerschluessel reports only
 * the patient part of the key.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

[Table ( "dpv_patientendaten.aktschw" )]
public class aktschw : DatenbankPatientendatenBasis
  {
  public int? aborte { get; set; }

  [StringLength ( 1 )]
  public string atemnot { get; set; }

  /// <summary>
  /// With two [Key] properties, Entity Framework 6 needs Column Order to know the key's column
  /// order; here auf_dat is first (0) and pat_nr second (1), and model building fails without
  /// Order. The date type drops the time part, so two values that differ only in time of day become
  /// the same key in the table.
  /// </summary>
  [Key]
  [Column ( Order = 0, TypeName = "date" )]
  public DateTime auf_dat { get; set; }

  [StringLength ( 1 )]
  public string einleit { get; set; }

  [StringLength ( 10 )]
  public string entbindung { get; set; }

  public int? fehlbild1 { get; set; }

  public int? fehlbild2 { get; set; }

  public int? fehlbild3 { get; set; }

  [StringLength ( 1 )]
  public string fetale_ret { get; set; }

  public int? g_woche { get; set; }

  public int? geb_art { get; set; }

  public int? geburtsgew { get; set; }

  [StringLength ( 1 )]
  public string hydramnion { get; set; }

  public int? kfehlbild1 { get; set; }

  public int? kfehlbild2 { get; set; }

  public int? kfehlbild3 { get; set; }

  [StringLength ( 1 )]
  public string makrosomie { get; set; }

  [StringLength ( 50 )]
  public string medikament { get; set; }

  public int? misbild { get; set; }

  [StringLength ( 1 )]
  public string neonat_cal { get; set; }

  [StringLength ( 1 )]
  public string neonat_hyp { get; set; }

  public int? normal { get; set; }

  [StringLength ( 1 )]
  public string oligohydra { get; set; }

  /// <summary>
  /// Part of the key, so pat_nr is a required int here, unlike the nullable pat_nr in aenderng.
  /// </summary>
  [Key]
  [Column ( Order = 1 )]
  public int pat_nr { get; set; }

  public int? peri_tod { get; set; }

  [StringLength ( 1 )]
  public string plaz_insuf { get; set; }

  [StringLength ( 1 )]
  public string risiko_amb { get; set; }

  [StringLength ( 1 )]
  public string schw_ende { get; set; }

  public int? schw_woche { get; set; }

  [StringLength ( 5 )]
  public string signatur { get; set; }

  [StringLength ( 1 )]
  public string stero_ambr { get; set; }

  [StringLength ( 1 )]
  public string stoffweopt { get; set; }

  [StringLength ( 1 )]
  public string tokolyse { get; set; }

  [StringLength ( 1 )]
  public string ultrasch_1 { get; set; }

  [StringLength ( 1 )]
  public string ultrasch_2 { get; set; }

  [StringLength ( 1 )]
  public string ultrasch_3 { get; set; }

  public int? zeit_tage { get; set; }

  /// <summary>
  /// virtual lets Entity Framework 6 proxies load the related verlauf when it is first read, if
  /// lazy loading is on.
  /// </summary>
  public virtual verlauf verlauf { get; set; }

  /// <summary>
  /// Returns pat_nr alone, so two rows for patient 7 on different auf_dat both yield 7; the value
  /// is not unique per row.
  /// </summary>
  public override int primaerschluessel => this.pat_nr;
  }
