/*
 * Switches a content control's text box between a numeric and a plain template. The container is
 * expected to be a ContentPresenter inside a ContentControl's template, and that control's
 * WertIstNumerisch value decides. Only an explicit true selects the numeric template. False, an
 * unset value, a container of another shape and an exception all lead to the plain one.
 */
using QuaroVio.Allgemein.Funktionen.Ausgaben;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.Eigenschaften;
using System;
using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.TemplateAuswahl
{
    public class TemplateAuswahlTextBoxBehavior : DataTemplateSelector
    {
        private System.Windows.DataTemplate _vorlageContentControlTextBox;
        private System.Windows.DataTemplate _VorlageContentControlTextBoxNumerisch;

        public System.Windows.DataTemplate VorlageContentControlTextBox { get => _vorlageContentControlTextBox; set => _vorlageContentControlTextBox = value; }
        public System.Windows.DataTemplate VorlageContentControlTextBoxNumerisch { get => _VorlageContentControlTextBoxNumerisch; set => _VorlageContentControlTextBoxNumerisch = value; }

        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            bool? _istNumerisch = null;
            bool _schaltwert = false;

            try // wird nicht immer und in jeden Fall befüllt
            {
                if (container is ContentPresenter _cpRegion)
                {
                    if (_cpRegion.TemplatedParent is ContentControl c)
                    {
                        // A null result means the flag was never set on this control. The trace
                        // line then carries the DataContext and the values of
                        // KombinierteSteuerelemente.GetWert and KontextMenue.GetKontextmenueFeld1,
                        // so the affected control can be found.
                        _istNumerisch = Eigenschaften.Steuerelement.GetWertIstNumerisch(c);
                        if (_istNumerisch.HasValue)
                        {
                            _schaltwert = (bool)_istNumerisch;
                        }
                        else
                        {
                            string t = KombinierteSteuerelemente.GetWert(c);
                            int i1 = KontextMenue.GetKontextmenueFeld1(c);
                            Testausgabe.schreibeZeile_rranz("TemplateAuswahlTextBoxBehavior - WertIstNumerisch unbekannt", new object[] { c.DataContext, t, i1 });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported but not rethrown, so a failing lookup still yields the
                // plain template.
                Fehlermeldungen.meldungNormal(ex);
            }

            if (_schaltwert == true)
            {
                return VorlageContentControlTextBoxNumerisch;
            }

            return VorlageContentControlTextBox;

        }
    }
}
