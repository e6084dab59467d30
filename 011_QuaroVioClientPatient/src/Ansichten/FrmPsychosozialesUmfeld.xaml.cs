using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmPsychosozialesUmfeld.xaml
    /// </summary>
    public partial class FrmPsychosozialesUmfeld : Eingabemaske
    {
        public FrmPsychosozialesUmfeld()
        {
            // Lädt FrmPsychosozialesUmfeld.schlicht.xaml; den DataContext (VmPsychosozialesUmfeld, Eintrag anwPsychosozialesUmfeld) setzt VmDatenblatt.rufeUntermaskeAuf als popupDataContext.
            InitializeComponent();
        }
    }
}
