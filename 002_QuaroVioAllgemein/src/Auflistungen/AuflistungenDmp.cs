/*
 * Defines the two artDmpExport kinds: emilDMP (0) and ddoc (1).
 */
namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenDmp
    {
        public AuflistungenDmp()
        {
        }

        public enum artDmpExport
        {
            emilDMP,
            ddoc,
        }
    }
}
