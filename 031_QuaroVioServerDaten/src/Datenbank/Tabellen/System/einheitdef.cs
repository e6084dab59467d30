/*
 * Maps dpv_system.einheitdef rows, keyed by def_id and param together, each linked to one
 * einheitendefinition through a navigation property.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table("dpv_system.einheitdef")]
public class einheitdef:DatenbankSystemBasis
{
	[Key]
	[Column(Order=0)]
	public int def_id { get; set; }

	[StringLength(13)]
	public string? einheit { get; set; }

	public double? og { get; set; }

	[Key]
	[Column(Order=1)]
	[StringLength(10)]
	public string? param { get; set; }

	[StringLength(5)]
	public string? signatur { get; set; }

	[StringLength(11)]
	public string? stellen { get; set; }

	public double? ug { get; set; }

	/// <summary>
	/// Returns def_id only. Rows that share a def_id but differ in param all return the same value.
	/// </summary>
	public override int primaerschluessel => def_id;

	public virtual einheitendefinition? einheitendefinition { get; set; }
}
