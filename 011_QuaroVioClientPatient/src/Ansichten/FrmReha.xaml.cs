using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaction logic for FrmReha.xaml
    /// </summary>
    public partial class FrmReha : Eingabemaske
    {
        public FrmReha()
        {
            // Lädt FrmReha.schlicht.xaml; den DataContext (VmReha, Eintrag anwReha) setzt VmDatenblatt.rufeUntermaskeAuf als popupDataContext.
            InitializeComponent();
        }
    }
}
