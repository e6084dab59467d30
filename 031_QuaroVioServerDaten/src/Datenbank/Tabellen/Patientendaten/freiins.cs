/*
 * Maps one row of the freiins table in schema dpv_patientendaten. Each row is keyed by the four
 * columns auf_dat, bis_empf, datum and pat_nr. primaerschluessel reports only pat_nr, so rows for
 * patient 17 that differ in date or bis_empf all return 17. Nullable properties stay null when no
 * value was recorded, and verlauf links the row to a verlauf record.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

/// <inheritdoc/>
[Table("dpv_patientendaten.freiins")]
public class freiins : Basisklassen.Datenbank.DatenbankPatientendatenBasis
{
    /// <inheritdoc/>
    public override int primaerschluessel => pat_nr;

    /// <summary>
    /// auf_dat has no date type mapping, unlike datum, so any time of day is kept and counts when
    /// two keys are compared.
    /// </summary>
    [Key]
    [Column(Order = 0)]
    public DateTime auf_dat { get; set; }

    [Key]
    [Column(Order = 1)]
    [StringLength(1)]
    public string bis_empf { get; set; }

    [Key]
    [Column(Order = 2, TypeName = "date")]
    public DateTime datum { get; set; }

    public double? dbe { get; set; }

    public double? ebe { get; set; }

    public double? edos { get; set; }

    public double? ges_be { get; set; }

    public int? ges_kal { get; set; }

    public double? ins_abw { get; set; }

    public double? kfa { get; set; }

    [Key]
    [Column(Order = 3)]
    public int pat_nr { get; set; }

    [StringLength(254)]
    public string praep { get; set; }

    [StringLength(5)]
    public string signatur { get; set; }

    public bool? smrtpn { get; set; }

    [StringLength(5)]
    public string typa { get; set; }

    [StringLength(5)]
    public string typk { get; set; }

    public double? verz { get; set; }

    [StringLength(8)]
    public string zeit { get; set; }

    public virtual verlauf verlauf { get; set; }
}
