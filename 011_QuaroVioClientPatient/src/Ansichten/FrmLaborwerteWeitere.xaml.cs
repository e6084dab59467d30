/*
 * Code-behind for the FrmLaborwerteWeitere input mask; its constructor only loads the XAML layout,
 * with no other logic.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmLaborwerteWeitere.xaml
    /// </summary>
    public partial class FrmLaborwerteWeitere : Eingabemaske
    {
        public FrmLaborwerteWeitere()
        {
            InitializeComponent();
        }
    }
}
