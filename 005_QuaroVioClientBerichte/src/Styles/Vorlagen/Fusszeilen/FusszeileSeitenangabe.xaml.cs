using QuaroVio.Client.Berichte.BasisKlassen;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen.Fusszeilen
{
    /// <summary>
    /// Fußzeile mit der Seitenangabe (Seite / Seiten)
    /// </summary>
    public partial class FusszeileSeitenangabe : UserControlBasisFuss
    {
        public FusszeileSeitenangabe()
        {
            InitializeComponent();
            // die Seitenangaben werden an das Steuerelement selbst gebunden
            DataContext = this;
        }
    }
}
