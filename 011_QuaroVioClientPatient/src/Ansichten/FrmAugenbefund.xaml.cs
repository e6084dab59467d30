/*
 * Input mask derived from Eingabemaske; its constructor only loads the XAML content.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmAugenbefund.xaml
    /// </summary>
    public partial class FrmAugenbefund : Eingabemaske
    {
        public FrmAugenbefund()
        {
            InitializeComponent();
        }
    }
}
