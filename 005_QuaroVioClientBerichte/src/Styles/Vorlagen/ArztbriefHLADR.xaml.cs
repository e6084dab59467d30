using QuaroVio.Client.Berichte.BasisKlassen;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen
{
    /// <summary>
    /// HLA-Typisierung des Patienten im Arztbrief
    /// </summary>
    public partial class ArztbriefHLADR : UserControlArztbriefBasis
    {
        public ArztbriefHLADR()
        {
            InitializeComponent();
        }
    }
}
