using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;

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

        /// <summary>
        /// Setzt die neue Beschriftung auf das Steuerelement der eigenen Maske, an dessen Stelle dieses
        /// StackPanel steht (sein DataContext ist der Eintrag Position/Steuerelement des Reiters).
        /// </summary>
        public void fuegeBeschriftungHinzu(string beschriftung)
        {
            if (DataContext is KeyValuePair<GridPosition, EigeneMaskeSteuerelement> element)
            {
                element.Value.beschriftungSteuerelement = beschriftung;
            }
        }
    }
}
