using System;
using System.Windows.Input;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// Keyboard queries for the WPF UI.
    /// </summary>
    public static class Tastatur
    {
        /// <summary>
        /// Boolsche Rückgabe ob die Steuerungstaste gedrückt wurde
        /// </summary>
        /// <returns></returns>
        public static Boolean controlGedrueckt()
        {
            // True even when other modifier keys are held together with Ctrl.
            return (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
        }
    }
}
