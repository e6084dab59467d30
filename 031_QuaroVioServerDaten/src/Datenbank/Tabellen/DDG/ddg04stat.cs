/*
 * Maps rows of dpv_ddg.ddg04stat, identified by a string ident of up to 10 characters, with an
 * 80-character bezeich and three 30-character columns.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.DDG;

[Table("dpv_ddg.ddg04stat")]
public class ddg04stat:DatenbankDDGBasis
{
	[StringLength(80)]
	public string? bezeich { get; set; }

	/// <summary>
	/// The key is a string, so no int primaerschluessel override is derived from it here.
	/// </summary>
	[Key]
	[StringLength(10)]
	public string? ident { get; set; }

	[StringLength(30)]
	public string? typ1 { get; set; }

	[StringLength(30)]
	public string? typ2mit { get; set; }

	[StringLength(30)]
	public string? typ2ohne { get; set; }
}
