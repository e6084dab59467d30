/*
 * Code-behind for the FrmUeberweisung input mask; the constructor only builds the controls
 * declared in XAML.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmUeberweisung.xaml
    /// </summary>
    public partial class FrmUeberweisung : Eingabemaske
    {
        public FrmUeberweisung()
        {
            InitializeComponent();
        }
    }
}
