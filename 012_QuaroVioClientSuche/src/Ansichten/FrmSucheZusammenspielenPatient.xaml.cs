/*
 * Code-behind for the FrmSucheZusammenspielenPatient user control; the constructor only loads its
 * XAML layout, with no other behaviour.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmSucheZusammenspielenPatient.xaml
    /// </summary>
    public partial class FrmSucheZusammenspielenPatient : UserControl
    {
        public FrmSucheZusammenspielenPatient()
        {
            InitializeComponent();
        }
    }
}
