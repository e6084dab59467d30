using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.Hilfsklassen.Kalender
{
    /// <summary>
    /// Wechsel des Darstellungszustands eines Steuerelements.
    /// </summary>
    internal static class VisualStates
    {
        /// <summary>
        /// Geht in den ersten der genannten Zustände, den die Vorlage kennt.
        /// </summary>
        public static void GoToState(Control control, bool useTransitions, params string[] stateNames)
        {
            foreach (string name in stateNames)
            {
                if (VisualStateManager.GoToState(control, name, useTransitions))
                {
                    return;
                }
            }
        }
    }
}
