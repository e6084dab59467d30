/*
 * Maps dpv_system.gr_profile rows keyed by id. Each row owns a collection of gr_profile_graf rows,
 * which the constructor starts as an empty HashSet so it is never null on a new object.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table(name:"dpv_system.gr_profile")]
public class gr_profile:DatenbankSystemBasis
{
	public bool? abstandard { get; set; }

	[Key]
	public int id { get; set; }

	public int? id_templat { get; set; }

	[StringLength(50)]
	public string? name { get; set; }

	public virtual ICollection<gr_profile_graf> gr_profile_graf { get; set; }

	public override int primaerschluessel => id;

	public gr_profile()
	{
		gr_profile_graf = new HashSet<gr_profile_graf>();
	}
}
