/*
 * Concrete property-method definition that adds nothing to its base and only forwards type and
 * property name.
 */
using QuaroVio.Allgemein.Funktionen.Klassendefinition;

namespace QuaroVio.Daten.Funktionen.Klassendefinition
{
    public class DefinitionEigenschaftMethode : DefinitionEigenschaftMethodeBasis
    {
        public DefinitionEigenschaftMethode(string typ, string eigenschaftName) : base(typ, eigenschaftName) { }
    }
}
