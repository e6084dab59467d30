/*
 * Lists the access kinds beides, nurGet and nurSet; beides is 0 and therefore the default.
 */
namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenDefinitionEigenschaftenmethode
    {
        public AuflistungenDefinitionEigenschaftenmethode()
        {
        }

        public enum artZugriffEigenschaftenmethode
        {
            beides,
            nurGet,
            nurSet,
        }
    }
}
