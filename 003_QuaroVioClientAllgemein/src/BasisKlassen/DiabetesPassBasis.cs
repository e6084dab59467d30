using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Daten.Datenstrukturen.Strukturen;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Basisklasse für die Steuerelemente
    /// </summary>
    public class DiabetesPassBasis : UserControl
    {
        /// <summary>
        /// Verknüpft ein DependecyProperty mit einer Auflistung des Typs <see cref="ListeDiabetesPassAnzeige"/>. 
        /// </summary>
        public static DependencyProperty DiabetesPassFelderProperty =
            DependencyProperty.Register(
                "DiabetesPassFelder", typeof(List<ListeDiabetesPassAnzeige>), typeof(DiabetesPassBasis),
                new FrameworkPropertyMetadata(null)
            );

        /// <summary>
        /// Steuerungseigenschaft, an die man alle von der View anzuzeigenden/bearbeitenden Daten bindet.
        /// </summary>
        /// <value>
        /// Auflistung der Datenobjekte.
        /// </value>
        public List<ListeDiabetesPassAnzeige> DiabetesPassFelder
        {
            // The cast is safe only because the property is registered with this list type; a
            // binding of another type fails at SetValue, not here.
            get { return (List<ListeDiabetesPassAnzeige>)GetValue(DiabetesPassFelderProperty); }
            // Goes through SetValue so WPF bindings and styles see the change; a plain field would
            // bypass them.
            set { SetValue(DiabetesPassFelderProperty, value); }
        }

    }
}
