/*
 * Code-behind of the data import input form; it only loads its XAML, the rest comes from
 * Eingabemaske.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Datenaustausch.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmDatenimport.xaml
    /// </summary>
    public partial class FrmDatenimport : Eingabemaske
    {
        public FrmDatenimport()
        {
            InitializeComponent();
        }
    }
}
