/*
 * Maps one row of dpv_patientendaten.hyperthy, keyed by auf_dat and pat_nr, with primaerschluessel
 * returning pat_nr only. The row stores an optional erstdiagno integer, an optional date-only
 * hyper_dat and a set of one-character symp_ code columns. It links to a verlauf record.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;

/// <summary>Schilddrüsenkrankheiten wie Hyperthyreose, Kropf</summary>
[Table("dpv_patientendaten.hyperthy")]
public class hyperthy : Basisklassen.Datenbank.DatenbankPatientendatenBasis
{
    /// <inheritdoc/>
    public override int primaerschluessel => pat_nr;

    [Key]
    [Column(Order = 0, TypeName = "date")]
    public DateTime auf_dat { get; set; }

    public int? erstdiagno { get; set; }

    [Column(TypeName = "date")]
    public DateTime? hyper_dat { get; set; }

    [StringLength(1)]
    public string hyperfuz { get; set; }

    [Key]
    [Column(Order = 1)]
    public int pat_nr { get; set; }

    [StringLength(5)]
    public string signatur { get; set; }

    /// <summary>
    /// Each symp_ column is a separate one-character string, so every symptom is stored on its own
    /// and may be null when not recorded.
    /// </summary>
    [StringLength(1)]
    public string symp_durch { get; set; }

    [StringLength(1)]
    public string symp_exoph { get; set; }

    [StringLength(1)]
    public string symp_gewic { get; set; }

    [StringLength(1)]
    public string symp_herz { get; set; }

    [StringLength(1)]
    public string symp_hochw { get; set; }

    [StringLength(1)]
    public string symp_klin { get; set; }

    [StringLength(1)]
    public string symp_schla { get; set; }

    [StringLength(1)]
    public string symp_schwi { get; set; }

    [StringLength(1)]
    public string symp_strum { get; set; }

    public virtual verlauf verlauf { get; set; }
}
