/*
 * Code-behind of an input mask derived from Eingabemaske; the constructor only loads its XAML.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmBlutzuckerMessgeraet.xaml
    /// </summary>
    public partial class FrmBlutzuckerMessgeraet : Eingabemaske
    {
        public FrmBlutzuckerMessgeraet()
        {
            InitializeComponent();
        }
    }
}
