using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Basis der eigenen Steuerelemente des Clients.
    /// </summary>
    public abstract class UserControlBasis : UserControl
    {
    }
}
