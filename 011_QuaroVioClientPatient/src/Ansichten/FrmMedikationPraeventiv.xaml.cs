/*
 * Code-behind for the FrmMedikationPraeventiv input mask; its constructor does nothing but build
 * the XAML-defined content.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmMedikationPraeventiv.xaml
    /// </summary>
    public partial class FrmMedikationPraeventiv : Eingabemaske
    {
        public FrmMedikationPraeventiv()
        {
            InitializeComponent();
        }
    }
}
