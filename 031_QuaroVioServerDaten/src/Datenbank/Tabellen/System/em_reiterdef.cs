/*
 * Maps dpv_system.em_reiterdef rows. Each row owns a set of em_element rows and belongs to one
 * em_tabdef. It turns its elements into the property definitions that em_tabdef gathers.
 */
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using QuaroVio.Daten.AuswahlOptionen.Klassen.EigeneMasken;
using QuaroVio.Server.Allgemein.Funktionen.Klassendefinition;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table(name:"dpv_system.em_reiterdef")]
public class em_reiterdef:DatenbankSystemBasis
{
	[StringLength(254)]
	public string? beschrift { get; set; }

	public int? em_id { get; set; }

	[Key]
	public int emr_id { get; set; }

	public int? reihfolg { get; set; }

	public int? spalten { get; set; }

	public int? zeilen { get; set; }

	public virtual ICollection<em_element> em_element { get; set; }

	public override int primaerschluessel => emr_id;

	public virtual em_tabdef? em_tabdef { get; set; }
	/// <summary>
	/// Starts with an empty element set, so the loop below runs zero times instead of failing when
	/// no elements were added.
	/// </summary>
	public em_reiterdef()
	{
		em_element = new HashSet<em_element>();
	}

	public List<DefinitionEigenschaftMethodeBasis> ErstelleListeEigenschaftenMethodenEigeneMaske()
	{
		var liste = new List<DefinitionEigenschaftMethodeBasis>();
		// Reloaded on every call. Each element is then looked up in it by klasse.
		var listeArtSteuerelement = EigeneMaskeArtSteuerelement.ladeListe();
		foreach (var elementEigeneMaske in em_element)
		{
			// Takes the first entry whose speicherWert equals klasse. With no match,
			// FirstOrDefault yields null and ?. passes null on instead of throwing.
			var quellcodePropetry = listeArtSteuerelement.Where(x => x.speicherWert == elementEigeneMaske.klasse).FirstOrDefault()?.datentypPostgreSQL;
			// Elements with no match or an empty type are left out, so the result can hold fewer
			// entries than em_element. Its order follows em_element's enumeration.
			if(!String.IsNullOrEmpty(quellcodePropetry))
				liste.Add(new DefinitionEigenschaftMethodeDatenbank(quellcodePropetry, elementEigeneMaske.feldname));
		}
		return liste;
	}
}
