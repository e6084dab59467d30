/*
 * Code-behind of a view deriving from Eingabemaske, whose only member is the constructor.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Systemmenue.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmImportEinstellungen.xaml
    /// </summary>
    public partial class FrmImportEinstellungen : Eingabemaske
    {
        /// <summary>
        /// The base class must agree with the XAML root element.
        /// </summary>
        public FrmImportEinstellungen()
        {
            InitializeComponent();
        }
    }
}
