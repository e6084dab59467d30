/*
 * Code-behind of a view deriving from Eingabemaske; its only member is the constructor.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Uebersicht.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmEinheitendefinitionUebersicht.xaml
    /// </summary>
    public partial class FrmEinheitendefinitionUebersicht : Eingabemaske
    {
        /// <summary>
        /// The base class named here must agree with the root element of the XAML file.
        /// </summary>
        public FrmEinheitendefinitionUebersicht()
        {
            InitializeComponent();
        }
    }
}
