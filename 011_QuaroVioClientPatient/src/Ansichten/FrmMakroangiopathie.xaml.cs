/*
 * Code-behind of an Eingabemaske form whose class adds no members beyond the constructor.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Daten.Patient;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für frmMakroangiopathie.xaml
    /// </summary>
    public partial class FrmMakroangiopathie : Eingabemaske
    {
        public FrmMakroangiopathie()
        {
            // Creates the controls declared in the markup.
            InitializeComponent();
        }
    }
}
