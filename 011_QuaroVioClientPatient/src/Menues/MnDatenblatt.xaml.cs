/*
 * Code-behind for a ribbon menu whose constructor only loads its XAML layout.
 */
namespace QuaroVio.Client.Patient.Menues
{
    public partial class MnDatenblatt : System.Windows.Controls.Ribbon.Ribbon
    {

        #region Konstruktor

        public MnDatenblatt()
        {
            InitializeComponent();
        }

        #endregion Konstruktor
    }
}
