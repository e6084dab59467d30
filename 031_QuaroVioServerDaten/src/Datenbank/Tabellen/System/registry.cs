/*
 * Maps dpv_system.registry as item/val pairs: item is a string key of up to 10 characters, and val
 * holds up to 254.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table("dpv_system.registry")]
public class registry:DatenbankSystemBasis
{
	[Key]
	[StringLength(10)]
	public string? item { get; set; }

	[StringLength(254)]
	public string? val { get; set; }
}
