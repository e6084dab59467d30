/*
 * Maps each row of dpv_patientendaten.augenbef to an Entity Framework entity with composite key
 * auf_dat then pat_nr. Most values come in pairs whose names end in _l and _r or _li and _re. Only
 * the two key properties are non-nullable.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

[Table ( "dpv_patientendaten.augenbef" )]
public class augenbef : DatenbankPatientendatenBasis
  {
  /// <summary>
  /// Order 0 and 1 give the key column order that Entity Framework 6 requires when several
  /// properties carry [Key].
  /// </summary>
  [Key]
  [Column ( Order = 0, TypeName = "date" )]
  public DateTime auf_dat { get; set; }

  public int? aug_beh_li { get; set; }

  public int? aug_beh_re { get; set; }

  /// <summary>
  /// aug_dat, like blind_dat, maps to date, so its time part is dropped when stored.
  /// </summary>
  [Column ( TypeName = "date" )]
  public DateTime? aug_dat { get; set; }

  public int? aug_dia_l { get; set; }

  public int? aug_dia_r { get; set; }

  [StringLength ( 3 )]
  public string aug_grad_l { get; set; }

  [StringLength ( 3 )]
  public string aug_grad_r { get; set; }

  public int? aug_mi30_l { get; set; }

  public int? aug_mi30_r { get; set; }

  public int? aug_mi60_l { get; set; }

  public int? aug_mi60_r { get; set; }

  [Column ( TypeName = "date" )]
  public DateTime? blind_dat { get; set; }

  [StringLength ( 1 )]
  public string katarakt_l { get; set; }

  [StringLength ( 1 )]
  public string katarakt_r { get; set; }

  [Key]
  [Column ( Order = 1 )]
  public int pat_nr { get; set; }

  [StringLength ( 5 )]
  public string signatur { get; set; }

  /// <summary>
  /// The visus values are double? and can hold fractions, unlike the int? fields.
  /// </summary>
  public double? visus_li { get; set; }

  public double? visus_re { get; set; }

  public virtual verlauf verlauf { get; set; }

  /// <summary>
  /// Yields only pat_nr, which repeats across one patient's rows with different auf_dat.
  /// </summary>
  public override int primaerschluessel => this.pat_nr;
  }
