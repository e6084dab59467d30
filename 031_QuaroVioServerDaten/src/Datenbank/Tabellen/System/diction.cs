/*
 * Maps dpv_system.diction rows as a DatenbankSystemBasis entity, each identified by a string
 * signatur of up to five characters. Every other column is nullable: one-character strings, longer
 * strings capped between 3 and 254 characters, integers, a single double and many flags.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table("dpv_system.diction")]
public class diction:DatenbankSystemBasis
{
	/// <summary>
	/// A one-character column like this holds at most one character. StringLength(1) caps the
	/// mapped length and fails validation for longer values.
	/// </summary>
	[StringLength(1)]
	public string? ab_exp { get; set; }

	/// <summary>
	/// Flags are bool?, so null is a third state apart from false, and readers must decide how to
	/// treat it.
	/// </summary>
	public bool? ab_kopie { get; set; }

	[StringLength(1)]
	public string? ab_layout { get; set; }

	public bool? abdataold { get; set; }

	public bool? abriefpdf { get; set; }

	[StringLength(254)]
	public string? accuchek { get; set; }

	[StringLength(1)]
	public string? adr_ausr { get; set; }

	public int? ambbranz { get; set; }

	public int? anz_sperre { get; set; }

	[StringLength(3)]
	public string? art_brief { get; set; }

	[StringLength(254)]
	public string? arzexpdir { get; set; }

	public bool? autobackup { get; set; }

	[StringLength(200)]
	public string? chipdll { get; set; }

	public int? chipport { get; set; }

	public int? chiptype { get; set; }

	[StringLength(200)]
	public string? ddocdir { get; set; }

	public bool? dpasshba1c { get; set; }

	[StringLength(254)]
	public string? dspfad_man { get; set; }

	[StringLength(200)]
	public string? emildmpdir { get; set; }

	[StringLength(254)]
	public string? expdir_m { get; set; }

	public int? formel_gfr { get; set; }

	/// <summary>
	/// hoehekopf is the only floating-point column in this table.
	/// </summary>
	public double? hoehekopf { get; set; }

	[StringLength(50)]
	public string? hplaser { get; set; }

	public bool? isttest { get; set; }

	public int? jahr_ben { get; set; }

	[StringLength(254)]
	public string? klinik { get; set; }

	[StringLength(8)]
	public string? klinplz { get; set; }

	[StringLength(254)]
	public string? klort { get; set; }
	[StringLength(3)]
	public string? land { get; set; }
	public bool? list_user { get; set; }
	public bool? log_sperre { get; set; }
	public bool? mask_dmp { get; set; }

	public bool? mask_qs_e { get; set; }
	public bool? mask_qs_p { get; set; }
	public bool? mask_sweet { get; set; }

	[StringLength(254)]
	public string? oberarzt { get; set; }

	public bool? patkopie { get; set; }

	public bool? pdfm_autom { get; set; }

	[StringLength(1)]
	public string? r_rech_gkh { get; set; }

	public int? saveperiod { get; set; }

	public int? sch_exp { get; set; }

	[StringLength(1)]
	public string? sds { get; set; }

	[StringLength(1)]
	public string? sdsbd { get; set; }

	[StringLength(254)]
	public string? sicherpfad { get; set; }

	/// <summary>
	/// The key is a string rather than an int, so no primaerschluessel override is given. A
	/// five-character signatur column also appears in einheitdef and einheitendefinition.
	/// </summary>
	[Key]
	[StringLength(5)]
	public string? signatur { get; set; }

	public int? statbranz { get; set; }

	[StringLength(1)]
	public string? stdtermart { get; set; }

	[StringLength(40)]
	public string? telefon { get; set; }

	public bool? wrd_direkt { get; set; }

	public bool? zmininsuli { get; set; }

	[StringLength(25)]
	public string? zp_sicher { get; set; }

	public bool? zsweet { get; set; }
}
