/*
 * Declares an empty public class with no members.
 */
namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenVerwandte
    {
    }
}
