/*
 * Shows this dialog in the taskbar and loads its markup without any error guard.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Elemente.Fenster;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrLizenzvertrag.xaml
    /// </summary>
    public partial class FnstrLizenzvertrag : DialogFensterBasis
    {
        public FnstrLizenzvertrag()
        {
            // This is set before InitializeComponent, so a value set in the markup would override
            // it.
            this.ShowInTaskbar = true;
            InitializeComponent();
        }
    }
}
