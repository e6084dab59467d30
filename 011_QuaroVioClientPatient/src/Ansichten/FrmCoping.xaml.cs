/*
 * Input mask derived from Eingabemaske; the constructor only loads its XAML content.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmCoping.xaml
    /// </summary>
    public partial class FrmCoping : Eingabemaske
    {
        public FrmCoping()
        {
            InitializeComponent();
        }
    }
}
