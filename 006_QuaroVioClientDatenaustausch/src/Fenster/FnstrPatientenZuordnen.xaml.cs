/*
 * Patient assignment dialog that only loads its XAML; VmTreeViewPatientListe sets a
 * VmPatientenZuordnen as DataContext and reads the choice after ShowDialog.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Datenaustausch.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrPatientenZuordnen.xaml
    /// </summary>
    public partial class FnstrPatientenZuordnen : DialogFensterBasis
    {
        public FnstrPatientenZuordnen()
        {
            InitializeComponent();
        }
    }
}
