/*
 * Generates C# source snippets for a database-bound property, pairing the property name with its
 * database column name held in base-class fields.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Allgemein.Funktionen.Klassendefinition
{
   public class DefinitionEigenschaftMethodeDatenbank : DefinitionEigenschaftMethodeBasis
   {
      public DefinitionEigenschaftMethodeDatenbank(string typ, string eigenschaftName) : base(typ, eigenschaftName)
      {
      }


      public string ErstelleMapping()
      {
         // Produces a mapping statement; for example, property Id with column ID gives Map(m =>
         // m.Id).Name("ID");
         return "Map(m => m." + this.nameEigenschaft + ").Name(\"" + this._nameEigenschaftDatenbank + "\");";
      }
      public override string erstelleTextEigenschaftenmethode()
      {

         // Emits the Column attribute and the auto-property on separate lines, each preceded by a
         // newline.
         return Environment.NewLine + " [Column(\"" + this._nameEigenschaftDatenbank + "\")] " +
            Environment.NewLine + " public " + this.datentyp + " " + this.nameEigenschaft + " {get; set;}";
      }

   }
}
