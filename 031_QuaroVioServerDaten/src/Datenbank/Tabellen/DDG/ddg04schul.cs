/*
 * Maps rows of dpv_ddg.ddg04schul as a DatenbankDDGBasis entity. pat_nr and auf_dat together form
 * the key. Every other column is an optional string, all limited to one character except the
 * two-character diab_typ and the 50-character klinik.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.DDG;

[Table("dpv_ddg.ddg04schul")]
public class ddg04schul:DatenbankDDGBasis
{
	[Key]
	[Column(Order=0)]
	public int pat_nr { get; set; }

	/// <summary>
	/// This is the second key column. TypeName "date" keeps only the calendar day, so two rows for
	/// one pat_nr must fall on different days even if their times differ.
	/// </summary>
	[Key]
	[Column(Order=1,TypeName="date")]
	public DateTime auf_dat { get; set; }

	[StringLength(1)]
	public string? besonder { get; set; }

	[StringLength(2)]
	public string? diab_typ { get; set; }

	[StringLength(1)]
	public string? ernaehr { get; set; }

	[StringLength(1)]
	public string? folgeerkra { get; set; }

	[StringLength(1)]
	public string? grundlag { get; set; }

	[StringLength(1)]
	public string? hyperglyk { get; set; }

	[StringLength(1)]
	public string? hyperton { get; set; }

	[StringLength(1)]
	public string? hypoglyk { get; set; }
	[StringLength(1)]
	public string? injektion { get; set; }
	[StringLength(1)]
	public string? insulin { get; set; }
	[StringLength(1)]
	public string? keto { get; set; }

	[StringLength(50)]
	public string? klinik { get; set; }

	[StringLength(1)]
	public string? kontrollen { get; set; }

	[StringLength(1)]
	public string? oad { get; set; }

	[StringLength(1)]
	public string? psychsoz { get; set; }

	[StringLength(1)]
	public string? pumpe { get; set; }

	[StringLength(1)]
	public string? selbstkont { get; set; }

	/// <summary>
	/// Returns only pat_nr and leaves out auf_dat, so rows of one pat_nr on different days give the
	/// same value.
	/// </summary>
	public override int primaerschluessel => pat_nr;
}
