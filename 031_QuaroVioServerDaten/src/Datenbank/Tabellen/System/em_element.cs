/*
 * Maps dpv_system.em_element rows, each linked to one em_reiterdef. em_reiterdef reads klasse and
 * feldname from these rows to build property definitions.
 */
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table(name:"dpv_system.em_element")]
public class em_element:DatenbankSystemBasis
{
	[StringLength(254)]
	public string? beschrift { get; set; }

	[Key]
	public int eme_id { get; set; }

	/// <summary>
	/// Becomes the property name in em_reiterdef's definitions and is capped at 10 characters.
	/// </summary>
	[StringLength(10)]
	public string? feldname { get; set; }

	/// <summary>
	/// Matched against speicherWert of the EigeneMaskeArtSteuerelement entries. A value with no
	/// match makes em_reiterdef skip this element.
	/// </summary>
	[StringLength(15)]
	public string? klasse { get; set; }

	public int? nk { get; set; }

	[StringLength(254)]
	public string? opt_auswah { get; set; }

	[StringLength(254)]
	public string? opt_einh { get; set; }

	[StringLength(100)]
	public string? opt_rechn { get; set; }

	public int? reit_id { get; set; }

	public int? spalte { get; set; }

	public int? vk { get; set; }

	public int? zeile { get; set; }

	public override int primaerschluessel => eme_id;

	public virtual em_reiterdef? em_reiterdef { get; set; }
}
