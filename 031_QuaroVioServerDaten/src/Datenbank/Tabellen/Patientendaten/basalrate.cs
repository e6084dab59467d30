/*
 * Maps dpv_patientendaten.basalrate rows to an Entity Framework entity with a three-part key of
 * auf_dat, bis_empf and pat_nr. It holds 48 nullable double values, bas_0 to bas_47, plus a
 * nullable intervall. Each row links to a pumpe entity rather than to verlauf. Because bis_empf is
 * in the key, one patient can have more than one row on the same date if bis_empf differs.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

[Table ( "dpv_patientendaten.basalrate" )]
public class basalrate : DatenbankPatientendatenBasis
  {
  /// <summary>
  /// Only pat_nr is returned, so rows that differ in auf_dat or bis_empf share the same value.
  /// </summary>
  public override int primaerschluessel => this.pat_nr;

  [Key]
  [Column ( Order = 0, TypeName = "date" )]
  public DateTime auf_dat { get; set; }

  /// <summary>
  /// The bas_ properties are declared in text order (0, 1, 10, 11 and so on), not numeric order.
  /// Entity Framework maps properties to columns by name, so this order does not change which
  /// column each property reads.
  /// </summary>
  public double? bas_0 { get; set; }

  public double? bas_1 { get; set; }

  public double? bas_10 { get; set; }

  public double? bas_11 { get; set; }

  public double? bas_12 { get; set; }

  public double? bas_13 { get; set; }

  public double? bas_14 { get; set; }

  public double? bas_15 { get; set; }

  public double? bas_16 { get; set; }

  public double? bas_17 { get; set; }

  public double? bas_18 { get; set; }

  public double? bas_19 { get; set; }

  public double? bas_2 { get; set; }

  public double? bas_20 { get; set; }

  public double? bas_21 { get; set; }

  public double? bas_22 { get; set; }

  public double? bas_23 { get; set; }

  public double? bas_24 { get; set; }

  public double? bas_25 { get; set; }

  public double? bas_26 { get; set; }

  public double? bas_27 { get; set; }

  public double? bas_28 { get; set; }

  public double? bas_29 { get; set; }

  public double? bas_3 { get; set; }

  public double? bas_30 { get; set; }

  public double? bas_31 { get; set; }

  public double? bas_32 { get; set; }

  public double? bas_33 { get; set; }

  public double? bas_34 { get; set; }

  public double? bas_35 { get; set; }

  public double? bas_36 { get; set; }

  public double? bas_37 { get; set; }

  public double? bas_38 { get; set; }

  public double? bas_39 { get; set; }

  public double? bas_4 { get; set; }

  public double? bas_40 { get; set; }

  public double? bas_41 { get; set; }

  public double? bas_42 { get; set; }

  public double? bas_43 { get; set; }

  public double? bas_44 { get; set; }

  public double? bas_45 { get; set; }

  public double? bas_46 { get; set; }

  public double? bas_47 { get; set; }

  public double? bas_5 { get; set; }

  public double? bas_6 { get; set; }

  public double? bas_7 { get; set; }

  public double? bas_8 { get; set; }

  public double? bas_9 { get; set; }

  /// <summary>
  /// As part of the key, bis_empf maps to a non-nullable column of at most one character. Its Order
  /// 1 places it between auf_dat (0) and pat_nr (2) in the key.
  /// </summary>
  [Key]
  [Column ( Order = 1 )]
  [StringLength ( 1 )]
  public string bis_empf { get; set; }

  public int? intervall { get; set; }

  [Key]
  [Column ( Order = 2 )]
  public int pat_nr { get; set; }

  [StringLength ( 5 )]
  public string signatur { get; set; }

  /// <summary>
  /// virtual lets Entity Framework 6 proxies load the related pumpe lazily when it is first read.
  /// </summary>
  public virtual pumpe pumpe { get; set; }
  }
