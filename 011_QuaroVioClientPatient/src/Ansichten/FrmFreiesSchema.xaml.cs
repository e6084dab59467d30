/*
 * Code-behind for the FrmFreiesSchema input mask; the constructor only builds the XAML-defined
 * content.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmFreiesSchema.xaml
    /// </summary>
    public partial class FrmFreiesSchema : Eingabemaske
    {
        public FrmFreiesSchema()
        {
            InitializeComponent();
        }
    }
}
