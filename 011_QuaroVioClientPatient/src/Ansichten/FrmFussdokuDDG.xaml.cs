/*
 * WPF code-behind for a view derived from Eingabemaske; the view itself is declared in the paired
 * XAML markup.
 */
using System.Windows;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Dokumentation;
using QuaroVio.Daten;
using Microsoft.Xaml.Behaviors;

namespace QuaroVio.Client.Patient.Ansichten
{
    public partial class FrmFussdokuDDG : Eingabemaske
    {
        public FrmFussdokuDDG()
        {
            // Must run first in the constructor, because it creates the controls declared in XAML.
            InitializeComponent();
        }
    }
}
