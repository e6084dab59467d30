/*
 * Picks the data template for a diabetes-type button. A DiabTyp item is tested with
 * DiabTyp.IstTyp0, IstTyp1 and IstTyp3 in that order, and the first match returns its template.
 * Any other item, and a DiabTyp that matches none of the three, gets VorlageDefault. The four
 * template properties must be assigned before the selector runs, because an unassigned one is
 * returned as null.
 */
using QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.TemplateAuswahl
{
    public class TemplateAuswahlDiabetesUntertypenButtons : DataTemplateSelector
    {
        private DataTemplate _vorlageDefault;
        private DataTemplate _vorlageTyp0;
        private DataTemplate _vorlageTyp1;
        private DataTemplate _vorlageTyp3;

        public DataTemplate VorlageDefault { get => _vorlageDefault; set => _vorlageDefault = value; }
        public DataTemplate VorlageTyp0 { get => _vorlageTyp0; set => _vorlageTyp0 = value; }
        public DataTemplate VorlageTyp1 { get => _vorlageTyp1; set => _vorlageTyp1 = value; }
        public DataTemplate VorlageTyp3 { get => _vorlageTyp3; set => _vorlageTyp3 = value; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp.DiabTyp dt)
            {
                if (DiabTyp.IstTyp0(dt))
                {
                    return VorlageTyp0;
                }
                if (DiabTyp.IstTyp1(dt))
                {
                    return VorlageTyp1;
                }
                if (DiabTyp.IstTyp3(dt))
                {
                    return VorlageTyp3;
                }

            }

            // A null template here makes WPF fall back to its default presentation of the item.
            return VorlageDefault;
        }
    }
}
