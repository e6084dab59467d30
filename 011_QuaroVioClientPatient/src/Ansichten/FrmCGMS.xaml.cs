/*
 * Input mask derived from Eingabemaske; the constructor only loads its XAML content.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmCGMS.xaml
    /// </summary>
    public partial class FrmCGMS : Eingabemaske
    {
        public FrmCGMS()
        {
            InitializeComponent();
        }
    }
}
