/*
 * Yields Source=" as the opening of a quoted XAML attribute value.
 */
using static QuaroVio.Konstanten.SatzZeichenKetten;

namespace QuaroVio.Konstanten
{
    public static class XamlAttribute
    {
        public const string ATTRIBUTSOURCE = $"Source={ANFUEHRUNGSZEICHENDOPPELT}";
    }
}
