/*
 * Code-behind for the FrmMetabolischeChirurgie input mask; the constructor only loads its XAML
 * layout, with no further behaviour here.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmMetabolischeChirurgie.xaml
    /// </summary>
    public partial class FrmMetabolischeChirurgie : Eingabemaske
    {
        public FrmMetabolischeChirurgie()
        {
            InitializeComponent();
        }
    }
}
