using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace QuaroVio.Client.Allgemein.Verhalten
{
    /// <summary>
    ///     Diese Klasse ist ein Ableitung von SelectorVerhalten, um im DatatGrid - es ist ein Selektor - von der
    ///     ausgewählten Zeile zum nächsten Element zu wechseln.
    /// </summary>
    public class DataGridVerhalten : SelectorVerhalten
    {
        #region Methoden

        /// <summary>
        ///     Diese Methode fängt den Klick mit der linken Maustatse im DataGrid ab, setzt den Fokus auf die
        ///     ausgewählte Zeile und wechselt von dort zum nächsten Element.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VorschauKlickLinkeMaustaste(object sender, MouseButtonEventArgs e)
        {
            // Runs in the preview phase, before the grid handles the click, so SelectedIndex still
            // refers to the row selected before this click.
            if (sender is DataGrid gitter)
            {
                // ContainerFromIndex gives null when no row is selected (index -1) or the row has
                // no container. The click then passes through unchanged.
                DataGridRow zeile = (DataGridRow)gitter.ItemContainerGenerator.ContainerFromIndex(gitter.SelectedIndex);
                if (zeile != null)
                {
                    // The row is made focusable so that Focus can succeed and the row can be the
                    // start point for the Next traversal.
                    zeile.Focusable = true;
                    zeile.Focus();

                    TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                    (Keyboard.FocusedElement as UIElement)?.MoveFocus(request);
                }
            }
        }

        #endregion Methoden

        #region Konstruktoren

        protected override void OnAttached()
        {
            base.OnAttached();
            ((DataGrid)AssociatedObject).PreviewMouseLeftButtonDown += VorschauKlickLinkeMaustaste;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            ((DataGrid)AssociatedObject).PreviewMouseLeftButtonDown -= VorschauKlickLinkeMaustaste;
        }
        #endregion
    }
}
