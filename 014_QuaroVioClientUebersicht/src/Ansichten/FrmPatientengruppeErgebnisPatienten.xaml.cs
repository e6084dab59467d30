/*
 * Code-behind of a view deriving from Eingabemaske that adds nothing beyond its constructor.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Uebersicht.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmPatientengruppeErgebnisPatienten.xaml
    /// </summary>
    public partial class FrmPatientengruppeErgebnisPatienten : Eingabemaske
    {
        public FrmPatientengruppeErgebnisPatienten()
        {
            // Named elements from the XAML stay null until this call returns, so later code must
            // follow it.
            InitializeComponent();
        }
    }
}
