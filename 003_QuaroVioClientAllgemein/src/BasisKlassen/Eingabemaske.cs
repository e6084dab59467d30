using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Basis der Eingabemasken (Formulare), die die Module in ihre Regionen legen.
    /// </summary>
    public abstract class Eingabemaske : UserControl
    {
    }
}
