/*
 * Input mask derived from Eingabemaske; its constructor only loads the XAML content.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmBasalrate.xaml
    /// </summary>
    public partial class FrmBasalrate : Eingabemaske
    {
        public FrmBasalrate()
        {
            InitializeComponent();
        }
    }
}
