/*
 * Maps dpv_system.gr_profile_graf rows, keyed by id and id_templat together, each pointing back to
 * one gr_profile.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table(name: "dpv_system.gr_profile_graf")]
public class gr_profile_graf : DatenbankSystemBasis
{
	[Key]
	[Column(Order = 0)]
	public int id { get; set; }

	[Key]
	[Column(Order = 1)]
	public int id_templat { get; set; }

	public int? schluessel { get; set; }

	[StringLength(30)]
	public string ?zeitpunkt { get; set; }


	public virtual gr_profile? gr_profile { get; set; }

	/// <summary>
	/// Returns id only, so rows that differ only in id_templat give the same value.
	/// </summary>
	public override int primaerschluessel => id;


}
