/*
 * Maps one row of dpv_patientendaten.gehirn, keyed by auf_dat and pat_nr, with primaerschluessel
 * returning pat_nr alone. The row holds one-character code columns, nullable sonography integers
 * and one nullable double. Optional date-only columns sit beside the matching zent_ code columns,
 * and verlauf links the row to a verlauf record.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

/// <summary>Gehirn, insult, TIA</summary>
[Table("dpv_patientendaten.gehirn")]
public class gehirn : Basisklassen.Datenbank.DatenbankPatientendatenBasis
{
    /// <inheritdoc/>
    public override int primaerschluessel => pat_nr;

    [Key]
    [Column(Order = 0, TypeName = "date")]
    public DateTime auf_dat { get; set; }

    [StringLength(1)]
    public string insul_fuzz { get; set; }

    [Key]
    [Column(Order = 1)]
    public int pat_nr { get; set; }

    [StringLength(1)]
    public string prind_fuzz { get; set; }

    [StringLength(5)]
    public string signatur { get; set; }

    /// <summary>
    /// The sono_ ints come in li/re pairs for each suffix and stay null when not recorded.
    /// </summary>
    public int? sono_accli { get; set; }

    public int? sono_accre { get; set; }

    public int? sono_aceli { get; set; }

    public int? sono_acere { get; set; }

    public int? sono_acili { get; set; }

    public int? sono_acire { get; set; }

    public int? sono_avli { get; set; }

    public int? sono_avre { get; set; }

    public double? sono_intim { get; set; }

    [Column(TypeName = "date")]
    public DateTime? sono_zeitp { get; set; }

    [StringLength(1)]
    public string sonograph { get; set; }

    [StringLength(1)]
    public string tia_fuzz { get; set; }

    /// <summary>
    /// Each zent_ date is a separate nullable date column, so a code can be set while its date
    /// stays null; nothing here makes the two agree.
    /// </summary>
    [Column(TypeName = "date")]
    public DateTime? zent_insdt { get; set; }

    [StringLength(1)]
    public string zent_insul { get; set; }

    [Column(TypeName = "date")]
    public DateTime? zent_pridt { get; set; }

    [StringLength(1)]
    public string zent_prind { get; set; }

    [StringLength(1)]
    public string zent_tia { get; set; }

    [Column(TypeName = "date")]
    public DateTime? zent_tiadt { get; set; }

    public virtual verlauf verlauf { get; set; }
}
