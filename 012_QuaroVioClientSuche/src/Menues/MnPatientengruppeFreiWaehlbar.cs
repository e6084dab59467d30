using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Suche.Menues
{
    /// <summary>
    /// Interaktionslogik für MnPatientengruppeFreiWaehlbar.xaml
    /// </summary>
    public partial class MnPatientengruppeFreiWaehlbar : Ribbon
    {       
        /// <summary>
        /// Ribbon der frei wählbaren Patientengruppe.
        /// </summary>
        public MnPatientengruppeFreiWaehlbar()
        {
            InitializeComponent();
        }
    }
}
