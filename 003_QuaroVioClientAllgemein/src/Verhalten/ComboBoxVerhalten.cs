namespace QuaroVio.Client.Allgemein.Verhalten
{
    /// <summary>
    /// Control behavior without additions of its own, so Kombinationsfelder can be named as a separate
    /// behavior type.
    /// </summary>
    public class ComboBoxVerhalten : ControlVerhalten
    {
    }
}
