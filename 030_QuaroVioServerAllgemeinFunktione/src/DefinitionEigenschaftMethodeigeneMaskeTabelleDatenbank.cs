/*
 * Emits one line of C# source declaring a virtual DbSet property for an entity type.
 */
using QuaroVio.Allgemein.Funktionen.Klassendefinition;

namespace QuaroVio.Server.Allgemein.Funktionen.Klassendefinition
{
   public class DefinitionEigenschaftMethodeigeneMaskeTabelleDatenbank : DefinitionEigenschaftMethodeBasis
   {
      public DefinitionEigenschaftMethodeigeneMaskeTabelleDatenbank(string typ, string eigenschaftName) : base(typ, eigenschaftName)
      {
      }




      public override string erstelleTextEigenschaftenmethode()
      {

         // The element type is datentyp, and the property takes the database name rather than
         // nameEigenschaft.
         return "public virtual DbSet<" + this.datentyp + "> " + this._nameEigenschaftDatenbank + " { get; set;}";
      }
   }
}
