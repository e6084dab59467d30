/*
 * Code-behind of an input mask derived from Eingabemaske; the constructor only loads its XAML
 * content.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmBlutdruckSelbstmessung.xaml
    /// </summary>
    public partial class FrmBlutdruckSelbstmessung : Eingabemaske
    {
        public FrmBlutdruckSelbstmessung()
        {
            InitializeComponent();
        }
    }
}
