/*
 * Maps rows of dpv_ddg.ddgagfuss as a DatenbankDDGBasis entity, keyed by pat_nr alone. The other
 * columns are nullable: three date-only columns and strings capped at 10, 15, 20 or 100
 * characters.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.DDG;

[Table("dpv_ddg.ddgagfuss")]
public class ddgagfuss:DatenbankDDGBasis
{
	/// <summary>
	/// auf_datnac, auf_datvor and geb_dat are typed "date", so only the calendar day is stored and
	/// any time of day is dropped.
	/// </summary>
	[Column(TypeName="date")]
	public DateTime? auf_datnac { get; set; }

	[Column(TypeName="date")]
	public DateTime? auf_datvor { get; set; }

	[StringLength(10)]
	public string? dropout { get; set; }

	[StringLength(100)]
	public string? fussop { get; set; }

	[Column(TypeName="date")]
	public DateTime? geb_dat { get; set; }

	[StringLength(10)]
	public string? major_amp { get; set; }

	[StringLength(10)]
	public string? minor_amp { get; set; }

	/// <summary>
	/// This is the sole key, so the table allows at most one row per pat_nr. In ddg04schul, by
	/// contrast, auf_dat is also part of the key.
	/// </summary>
	[Key]
	public int pat_nr { get; set; }

	[StringLength(20)]
	public string? pta { get; set; }

	[StringLength(15)]
	public string? san_levnac { get; set; }

	[StringLength(15)]
	public string? san_levvor { get; set; }

	[StringLength(10)]
	public string? stationaer { get; set; }

	[StringLength(10)]
	public string? tod { get; set; }

	[StringLength(15)]
	public string? wag_armnac { get; set; }

	[StringLength(15)]
	public string? wag_armvor { get; set; }

	public override int primaerschluessel => pat_nr;
}
