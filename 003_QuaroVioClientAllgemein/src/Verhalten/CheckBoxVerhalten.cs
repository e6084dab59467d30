/*
 * Subclass of ControlVerhalten that adds no members of its own.
 */
namespace QuaroVio.Client.Allgemein.Verhalten
{
    public class CheckBoxVerhalten : ControlVerhalten
    {
    }
}
