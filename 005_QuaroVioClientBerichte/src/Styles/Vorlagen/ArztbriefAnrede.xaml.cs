using QuaroVio.Client.Berichte.BasisKlassen;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen
{
    /// <summary>
    /// Anrede des Arztbriefs, gebunden an das ViewModel des Ausdrucks
    /// </summary>
    public partial class ArztbriefAnrede : UserControlArztbriefBasis
    {
        public ArztbriefAnrede()
        {
            InitializeComponent();
        }
    }
}
