/*
 * Builds the generated property as DateTime? and supplies the C# statements for its serialization
 * accessors. The getter text returns Umrechner.holeDatum of the property, and the setter text
 * stores Umrechner.setzeDatum(value) in it.
 */
namespace QuaroVio.Daten.Funktionen.Klassendefinition
{
    /// <summary>
    /// Erstellung der Definition für Eigenschaft vom Typ Datum
    /// </summary>
    public class DefinitionEigenschaftMethodeDatum : DefinitionEigenschaftMethodeMitSerialisierungsmethodeBasis
    {

        public DefinitionEigenschaftMethodeDatum(string eigenschaftName) : base("DateTime?", eigenschaftName)
        {
        }
        /// <summary>
        /// Like the other constructor, this one always declares the property as DateTime?; the typ
        /// argument plays no part in the result.
        /// </summary>
        public DefinitionEigenschaftMethodeDatum(string typ, string eigenschaftName) : base("DateTime?", eigenschaftName)
        {
        }

        protected override string erstelleEigenschaftenmethodeSerialisierungGet()
        {
            return "return Umrechner.holeDatum(this." + nameEigenschaft + ");";
        }

        protected override string erstelleEigenschaftenmethodeSerialisierungSet()
        {
            return "this." + nameEigenschaft + " = Umrechner.setzeDatum(value);";
        }
    }
}
