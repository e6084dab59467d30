using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Allgemein.Erweiterungen
{
    public static class ErweiterungenPanel
    {
        /// <summary>
        /// Führt die Aktion für jedes Element vom Typ T aus, das im Panel oder in einem darin
        /// enthaltenen Panel liegt.
        /// </summary>
        /// <param name="panel">Das zu durchsuchende Panel</param>
        /// <param name="aktion">Die Aktion, die je Element ausgeführt wird</param>
        public static void bearbeiteAlleElemente<T>(this Panel panel, Action<T> aktion) where T : UIElement
        {
            foreach (UIElement element in panel.Children)
            {
                if (element is T elementTyp)
                {
                    aktion(elementTyp);
                }
                if (element is Panel unterPanel)
                {
                    bearbeiteAlleElemente(unterPanel, aktion);
                }
            }
        }
    }
}
