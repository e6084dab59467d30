using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Allgemein.Erweiterungen
{
    public static class ErweiterungTabControl
    {
        /// <summary>
        /// bestimme den Index des ersten aktiven Tabs
        /// </summary>
        /// <param name="tabControlPruefung">Das TabControl</param>
        /// <param name="startIndex">Der Index, von dem mit der Suche begonnen werden soll</param>
        /// <param name="richtung">Richtung, in der gesucht werden soll</param>
        /// <returns>Index des ersten aktiven Tab oder -1</returns>
        public static int holeIndexErstenAktivenTab(this TabControl tabControlPruefung, int startIndex, int richtung)
        {
            int indexErstelTabAktiv = -1;
            if (richtung != 0)
            {
                int index = startIndex;
                for (var i = 0; i < tabControlPruefung.Items.Count; i++)
                {
                    index += richtung;
                    // Overflow jumps to the first or last item rather than using modulo, so
                    // richtung is expected to be ±1.
                    if (index >= tabControlPruefung.Items.Count)
                    {
                        index = 0;
                    }
                    else if (index < 0)
                    {
                        index = tabControlPruefung.Items.Count - 1;
                    }
                    if (tabControlPruefung.Items[index] is TabItem pruefungTab &&
                        pruefungTab.IsEnabled &&
                        pruefungTab.Visibility == Visibility.Visible)
                    {
                        indexErstelTabAktiv = index;
                        break;
                    }
                }
            }

            return indexErstelTabAktiv;
        }
    }
}
