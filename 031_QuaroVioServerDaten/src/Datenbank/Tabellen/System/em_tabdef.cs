/*
 * Maps dpv_system.em_tabdef rows and presents each as an IKlassendefinition. The table name yields
 * the class name, and three embedded text resources are paired with that class name.
 * ErstelleListeEigenschaftenMethoden walks every em_reiterdef and its em_element rows to collect
 * property definitions. ErstelleListeKlassendefinition hands the whole object to
 * DefinitionKlasseEigeneMaskeDatenbank to produce the class text as lines.
 */
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using QuaroVio.Server.Allgemein.Funktionen.Klassendefinition;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.System;

[Table(name:"dpv_system.em_tabdef")]
public class em_tabdef:DatenbankSystemBasis,IKlassendefinition
{
	[StringLength(254)]
	public string? beschrift { get; set; }

	[Key]
	public int em_id { get; set; }

	[StringLength(40)]
	public string? em_tab_nam { get; set; }

	public virtual ICollection<em_reiterdef> em_reiterdef { get; set; }

	public override int primaerschluessel => em_id; 

	/// <summary>
	/// NotMapped keeps these computed members out of the table mapping. NameTabelle returns
	/// em_tab_nam as is, including null.
	/// </summary>
	[NotMapped]
	public string NameTabelle => em_tab_nam;

	/// <summary>
	/// Appends "Klasse": em_tab_nam "abc" gives "abcKlasse", and a null name gives just "Klasse"
	/// because C# concatenation treats null as empty.
	/// </summary>
	[NotMapped]
	public string NameKlasse => NameTabelle + "Klasse";

	[NotMapped]
	public Type BasisKlasse => typeof(DatenbankEigeneMaskenBasis);

	/// <summary>
	/// A new list is built on each access, and all three resources are paired with the same
	/// NameKlasse.
	/// </summary>
	[NotMapped]
	public List<DefinitionKlasseQuelldatei> QuellDateien => 
		new() { new (@"QuaroVio.Allgemein.Ressourcen.Klassen.EigeneMaskenDatenbank.EigeneMaskeDatenbank.txt",NameKlasse)
			  , new (@"QuaroVio.Allgemein.Ressourcen.Klassen.EigeneMaskenDatenbank.CsvZuordnungEigeneMaske.txt",NameKlasse)
			  , new (@"QuaroVio.Allgemein.Ressourcen.Klassen.EigeneMaskenDatenbank.DatenbankTabelleEigeneMaske.txt",NameKlasse) };

	public em_tabdef()
	{
		em_reiterdef = new HashSet<em_reiterdef>();
	}

	public DefinitionEigenschaftMethodeigeneMaskeTabelleDatenbank ErstelleDefinitionEigeneMaske()
	{
		return new DefinitionEigenschaftMethodeigeneMaskeTabelleDatenbank(NameKlasse,NameTabelle);
	}
	/// <summary>
	/// Passes this whole object to DefinitionKlasseEigeneMaskeDatenbank and copies the returned
	/// text lines into a new list.
	/// </summary>
	public List<string> ErstelleListeKlassendefinition()
	{
		var klassendefinition = new DefinitionKlasseEigeneMaskeDatenbank(this);
        var definitionKlasse = klassendefinition.erstelleKlassendefinitionAlsText();
		return definitionKlasse.ToList();
	}
	public List<DefinitionEigenschaftMethodeBasis> ErstelleListeEigenschaftenMethoden()
	{
		return erstelleDefinitionEigenschaftenmethoden();
	}

	/// <summary>
	/// Concatenates each reiter's list in em_reiterdef's enumeration order. Only reiter and
	/// elements present in the in-memory collections contribute, so both levels must be loaded for
	/// a complete list.
	/// </summary>
	private List<DefinitionEigenschaftMethodeBasis> erstelleDefinitionEigenschaftenmethoden()
	{
		var liste = new List<DefinitionEigenschaftMethodeBasis>();
		foreach (var reiter in em_reiterdef)
		{
			liste.AddRange(reiter.ErstelleListeEigenschaftenMethodenEigeneMaske());
		}
		return liste;
	}
}
