/*
 * Maps dpv_system.dispense, a table whose only column is the int key schluessel, which
 * primaerschluessel returns unchanged.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table("dpv_system.dispense")]
public class dispense:DatenbankSystemBasis
{
	[Key]
	public int schluessel { get; set; }

	public override int primaerschluessel => schluessel;
}
