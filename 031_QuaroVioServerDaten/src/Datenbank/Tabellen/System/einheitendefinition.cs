/*
 * Maps dpv_system.einheitendefinition rows keyed by def_id. The einheitdef collection holds the
 * child einheitdef rows.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table("dpv_system.einheitendefinition")]
public class einheitendefinition:DatenbankSystemBasis
{
	[Column(TypeName="date")]
	public DateTime? datum { get; set; }

	[Key]
	public int def_id { get; set; }

	[StringLength(5)]
	public string? signatur { get; set; }

	public virtual ICollection<einheitdef> einheitdef { get; set; }

	public override int primaerschluessel => def_id;

	/// <summary>
	/// Starts with an empty HashSet, so the collection is never null on a newly built object and
	/// rows can be added at once.
	/// </summary>
	public einheitendefinition()
	{
		einheitdef = new HashSet<einheitdef>();
	}
}
