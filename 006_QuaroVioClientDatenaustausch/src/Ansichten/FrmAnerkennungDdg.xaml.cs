/*
 * Code-behind of the DDG recognition input form; it only loads its XAML, the rest comes from
 * Eingabemaske.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Datenaustausch.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmAnerkennungDdg.xaml
    /// </summary>
    public partial class FrmAnerkennungDdg : Eingabemaske
    {
        public FrmAnerkennungDdg()
        {
            InitializeComponent();
        }
    }
}
