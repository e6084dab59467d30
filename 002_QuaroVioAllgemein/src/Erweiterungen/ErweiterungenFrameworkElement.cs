/*
 * Layout helpers for WPF elements: force a measure/arrange pass, compute height including nested
 * margins, and read a UserControl's text. leseCodeAus runs GroesseSetzen first so the control has
 * a layout before UserControlText.leseTextAus reads it. Any exception is passed to
 * Fehlermeldungen.meldungNormal and an empty string is returned instead.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Allgemein.Erweiterungen
{
    public static class ErweiterungenFrameworkElement
    {
        public static void GroesseSetzen(this FrameworkElement element)
        {
            // Measuring with infinite space lets the element report its natural size; arranging at
            // the origin with that DesiredSize then gives it ActualWidth/ActualHeight even outside
            // a visible tree.
            element.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
            element.Arrange(new Rect(new Point(0, 0), element.DesiredSize));
            element.UpdateLayout();
        }

        /// <summary>
        /// Only a UserControl adds margins. If its Content is a DockPanel, the panel's margin and
        /// every child's top and bottom margin are also summed, even for children docked side by
        /// side. For example, ActualHeight 100, control margin 5+5, panel 2+2, and two children
        /// with 1+1 each gives 118. Any other element returns ActualHeight alone.
        /// </summary>
        public static double berechneHoeheMitMargin(this FrameworkElement element)
        {
            double margin = 0;
            // erweitere die Höhe um den Margin des UserControls
            if (element is UserControl oberesUserControl)
            {
                margin += oberesUserControl.Margin.Top + oberesUserControl.Margin.Bottom;

                // DockPanel mit verschiedenen UserControls
                if (oberesUserControl.Content is DockPanel dockPanelContainer)
                {
                    margin += dockPanelContainer.Margin.Top + dockPanelContainer.Margin.Bottom;
                    // gehe alle Steuerelemente im DockPanel durch
                    foreach (FrameworkElement feDockPanel in dockPanelContainer.Children)
                    {
                        margin += feDockPanel.Margin.Top + feDockPanel.Margin.Bottom;
                    }
                }
            }

            // addiere den Margin zur aktuellen Höhe
            return element.ActualHeight + margin;
        }

        public static string leseCodeAus(this FrameworkElement element)
        {
            string codeAktuellesElement = String.Empty;
            try
            {
                element.GroesseSetzen();

                if (element is UserControl userControlElement)
                {
                    codeAktuellesElement = UserControlText.leseTextAus(userControlElement);
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }

            return codeAktuellesElement;
        }
    }
}
