/*
 * Code-behind for the FrmFunktionsteste input mask; its constructor does nothing beyond loading
 * the XAML layout.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmFunktionsteste.xaml
    /// </summary>
    public partial class FrmFunktionsteste : Eingabemaske
    {
        public FrmFunktionsteste()
        {
            InitializeComponent();
        }
    }
}
