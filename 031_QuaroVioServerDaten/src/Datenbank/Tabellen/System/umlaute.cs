/*
 * Maps dpv_system.umlaute rows keyed by uml_id. Each row holds four short strings: art of up to 3
 * characters, and ersetz, feldname and sonzeich of up to 10.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table("dpv_system.umlaute")]
public class umlaute:DatenbankSystemBasis
{
	[StringLength(3)]
	public string? art { get; set; }

	[StringLength(10)]
	public string? ersetz { get; set; }

	[StringLength(10)]
	public string? feldname { get; set; }

	[StringLength(10)]
	public string? sonzeich { get; set; }

	[Key]
	public int uml_id { get; set; }

	public override int primaerschluessel => uml_id; 

}
