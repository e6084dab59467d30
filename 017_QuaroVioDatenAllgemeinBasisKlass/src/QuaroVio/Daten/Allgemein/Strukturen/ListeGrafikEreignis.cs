using System.Collections.Generic;

namespace QuaroVio.Daten.Allgemein.Strukturen
{
    /// <summary>
    /// Ereignisse eines Typs, die eine Grafik einblendet (GrafikEreignisBasis.ereignisse). Die
    /// Ereignisklassen laden noch nichts, darum ist nur die Liste selbst beschrieben.
    /// </summary>
    public class ListeGrafikEreignis : List<object>
    {
    }
}
