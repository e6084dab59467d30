/*
 * Maps one row of dpv_patientendaten.herz, keyed by auf_dat and pat_nr. primaerschluessel returns
 * pat_nr only, so it repeats across a patient's rows for different auf_dat days. Most columns are
 * one-character codes, the ergo_ columns are nullable integers, and grad_khk, ther_khk and
 * echo_syst hold longer text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

/// <summary>Herzkranzgefäßerkrankung mit Herzinfarkt, etc</summary>
[Table("dpv_patientendaten.herz")]
public class herz : Basisklassen.Datenbank.DatenbankPatientendatenBasis
{
    /// <inheritdoc/>
    public override int primaerschluessel => pat_nr;

    /// <summary>
    /// StringLength(1) limits these code columns to one character; null and an empty string both
    /// pass that check.
    /// </summary>
    [StringLength(1)]
    public string angina { get; set; }

    [Key]
    [Column(Order = 0, TypeName = "date")]
    public DateTime auf_dat { get; set; }

    [StringLength(1)]
    public string echo_aneu { get; set; }

    [StringLength(1)]
    public string echo_hyp { get; set; }

    [StringLength(40)]
    public string echo_syst { get; set; }

    [StringLength(1)]
    public string echo_wand { get; set; }

    [StringLength(1)]
    public string ergo_ischa { get; set; }

    /// <summary>
    /// The ergo_ values are nullable ints, so fractional readings cannot be stored, and an absent
    /// value stays null rather than 0.
    /// </summary>
    public int? ergo_maxbe { get; set; }

    public int? ergo_puls { get; set; }

    public int? ergo_rrdia { get; set; }

    public int? ergo_rrsys { get; set; }

    public int? ergo_zeit { get; set; }

    [StringLength(1)]
    public string fam_diab { get; set; }

    [StringLength(1)]
    public string fam_hyper { get; set; }

    [StringLength(1)]
    public string fam_koron { get; set; }

    [StringLength(1)]
    public string fam_schlag { get; set; }

    [StringLength(50)]
    public string grad_khk { get; set; }

    /// <summary>
    /// herz_datum is date-only and optional, so any time of day is dropped and null means no date
    /// was recorded.
    /// </summary>
    [Column(TypeName = "date")]
    public DateTime? herz_datum { get; set; }

    [StringLength(1)]
    public string herzfuz { get; set; }

    [StringLength(1)]
    public string herzinfark { get; set; }

    [Key]
    [Column(Order = 1)]
    public int pat_nr { get; set; }

    [StringLength(5)]
    public string signatur { get; set; }

    [StringLength(50)]
    public string ther_khk { get; set; }

    public int? ther_stent { get; set; }

    public virtual verlauf verlauf { get; set; }
}
