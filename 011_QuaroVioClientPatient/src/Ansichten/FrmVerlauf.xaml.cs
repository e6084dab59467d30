/*
 * Code-behind for the FrmVerlauf input mask; its constructor only loads the XAML-defined layout,
 * nothing else.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmVerlauf.xaml
    /// </summary>
    public partial class FrmVerlauf : Eingabemaske
    {
        public FrmVerlauf()
        {
            InitializeComponent();
        }
    }
}
