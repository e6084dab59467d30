using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// StackPanel eines Steuerelements einer eigenen Maske im Bearbeitungsmodus. Es merkt sich, ob
    /// gerade sein Kontextmenü aufgerufen ist, damit die Ansicht das Element hervorheben kann.
    /// </summary>
    public class StackPanelEigeneMaskeSteuerElement : StackPanel
    {
        public static readonly DependencyProperty KontextMenueAufgerufenEigenschaft = DependencyProperty.Register("KontextMenueAufgerufen", typeof(bool), typeof(StackPanelEigeneMaskeSteuerElement), new PropertyMetadata(false));

        public bool KontextMenueAufgerufen
        {
            get { return (bool)GetValue(KontextMenueAufgerufenEigenschaft); }
            set { SetValue(KontextMenueAufgerufenEigenschaft, value); }
        }
    }
}
