using System.Windows.Controls;
using Prism.Regions;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Konstanten;

namespace QuaroVio.Client.EingabeWeitere.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmVerwandte.xaml
    /// </summary>
    public partial class FrmVerwandte : UserControl
    {
        public FrmVerwandte()
        {
            InitializeComponent();
            // Der Formularbereich der Verwandten ist die Region, in die VmVerwandter seine Masken legt.
            PrismObjekte.regionManager.Regions.Remove(ModulBezeichnungen.REGIONNAMEARBEITSBEREICHVERWANDTEFORMULAR);
            PrismObjekte.regionManager.Regions.Add(ModulBezeichnungen.REGIONNAMEARBEITSBEREICHVERWANDTEFORMULAR, new Region(FormularBereichVerwandte));
        }
    }
}
