/*
 * An abstract base for user controls. Its static change handler passes a new calculation value to
 * the subclass hook that decides whether data entry is allowed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    public abstract class CGMSAnteilGlukoseBasis : UserControl
    {
        protected abstract void setzeEigenschaftenDateneingabeErlaubt(object wertBerechnungNeu);

        /// <summary>
        /// Meant to be used as a property-changed callback. Any exception, including a failed cast
        /// of the sender, goes to Fehlermeldungen.meldungNormal instead of reaching WPF.
        /// </summary>
        protected static void beiWertBerechnungAendern(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                ((CGMSAnteilGlukoseBasis)d).setzeEigenschaftenDateneingabeErlaubt(e.NewValue);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }
    }
}
