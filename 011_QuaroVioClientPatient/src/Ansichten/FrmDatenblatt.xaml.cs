using System.Windows.Controls;
using Prism.Regions;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Konstanten;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmDatenblatt.xaml
    /// </summary>
    public partial class FrmDatenblatt : UserControl
    {
        public FrmDatenblatt()
        {
            InitializeComponent();
            // Der Formularbereich ist die Region, in die VmDatenblatt die Eingabemasken legt; eine Region
            // gleichen Namens aus einem zuvor geschlossenen Datenblatt wird dabei freigegeben.
            PrismObjekte.regionManager.Regions.Remove(ModulBezeichnungen.REGIONNAMEARBEITSBEREICHFORMULAR);
            PrismObjekte.regionManager.Regions.Add(ModulBezeichnungen.REGIONNAMEARBEITSBEREICHFORMULAR, new Region(FormularBereich));
        }
    }
}
