/*
 * Maps dpv_system.dpv_docvorlagen rows keyed by vrl_id. Each row carries a nullable flag, an int,
 * and name and path strings of up to 254 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table("dpv_system.dpv_docvorlagen")]
public class dpv_docvorlagen:DatenbankSystemBasis
{
	public bool? geloescht { get; set; }

	public int? reihfolg { get; set; }

	[Key]
	public int vrl_id { get; set; }

	/// <summary>
	/// vrlbesch has no StringLength, so this mapping places no limit on its length.
	/// </summary>
	public string? vrlbesch { get; set; }

	[StringLength(254)]
	public string? vrlname { get; set; }

	[StringLength(254)]
	public string? vrlpfad { get; set; }

	public override int primaerschluessel =>vrl_id ;
}
