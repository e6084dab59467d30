/*
 * Maps dpv_system.hl7ident rows, identified by the string dpv_ident of up to 10 characters.
 * lab_ident allows up to 90 characters and lang up to 80.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table(name:"dpv_system.hl7ident")]
public class hl7ident:DatenbankSystemBasis
{
	[StringLength(3)]
	public string? art { get; set; }

	public bool? doppelt { get; set; }

	/// <summary>
	/// The key is a string, so no int primaerschluessel override is defined.
	/// </summary>
	[Key]
	[StringLength(10)]
	public string? dpv_ident { get; set; }

	[StringLength(3)]
	public string? kennart { get; set; }

	[StringLength(90)]
	public string? lab_ident { get; set; }

	[StringLength(80)]
	public string? lang { get; set; }

	[StringLength(1)]
	public string? sortierung { get; set; }

	[StringLength(10)]
	public string? tabelle { get; set; }
}
