using System.Windows.Controls;

namespace QuaroVio.Client.Suche.BasisKlassen
{
    /// <summary>
    /// Gemeinsame Basis der Vorlagen zum Zusammenführen (Arzt, Kostenträger).
    /// </summary>
    public class ZusammenspielenBasis : UserControl
    {
    }
}
