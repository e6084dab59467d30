using System.Linq;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// einfache mathematische Hilfsfunktionen
    /// </summary>
    public static class MathematischeFunktionen
    {
        /// <summary>
        /// größter der angegebenen Werte
        /// </summary>
        public static int ermittleMaximum(params int[] werte)
        {
            return werte.Max();
        }
    }
}
