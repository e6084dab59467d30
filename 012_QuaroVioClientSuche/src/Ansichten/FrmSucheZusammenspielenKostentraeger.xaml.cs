/*
 * Code-behind for the FrmSucheZusammenspielenKostentraeger user control; construction only builds
 * the XAML-defined content, with no further logic.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmSucheZusammenspielenKostentraeger.xaml
    /// </summary>
    public partial class FrmSucheZusammenspielenKostentraeger : UserControl
    {
        public FrmSucheZusammenspielenKostentraeger()
        {
            InitializeComponent();
        }
    }
}
