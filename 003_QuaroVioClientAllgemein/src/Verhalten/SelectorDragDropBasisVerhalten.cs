/*
 * Moves items by drag and drop within and between Selectors. Pressing the left mouse button on an
 * item starts a move drag with that item's value when ErlaubeDrag and pruefeDragErlaubt allow it.
 * Because DoDragDrop blocks until the drop ends, _selectorDrag still names the source while OnDrop
 * runs, which lets a drop onto the same selector be handled as a reorder. OnDrop converts the data
 * through holeWert and holeWertDrop, finds the insert position from the pointer and inserts
 * through fuegeWertHinzu; for drops from elsewhere, behandleElementItemsSourceDrag updates
 * ItemsSourceDrag.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace QuaroVio.Client.Allgemein.Verhalten
{
    /// <summary>
    ///     Stellt eine Basisklasse für <see cref="SelectorDragDropVerhalten">Selektor-Drag- und Drop-Verhalten</see>
    /// </summary>
    public abstract class SelectorDragDropBasisVerhalten : ControlDragDropBasisVerhalten
    {

        #region Methoden

        private void OnPreviewDragLeave(object sender, DragEventArgs e) { }

        private void OnPreviewDragEnter(object sender, DragEventArgs e) { }

        private void OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }

        /// <summary>
        ///     Diese Methode fängt das Loslassen der Maustaste für die linke Taste auf.
        /// </summary>
        /// <remarks>Die Methode wird aktuell nicht genutzt.</remarks>
        private void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }

        /// <summary>
        ///     Diese Methode fängt das vorzeitige Drücken der linken Maustaste ab und initiert den Drag.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Without ErlaubeDrag the click passes through and no drag starts.
            if (ErlaubeDrag)
            {
                // Set before DoDragDrop so that OnDrop can compare source and target while the
                // drag runs.
                _selectorDrag = (Selector)sender;

                Point position = e.GetPosition(_selectorDrag);

                object itemWert = holeWertSelector(_selectorDrag, position);
                // A click on the selector outside any item yields UnsetValue, and null values are
                // not dragged either.
                if (itemWert != null && itemWert != DependencyProperty.UnsetValue)
                {
                    try
                    {
                        if (pruefeDragErlaubt(itemWert, position))
                        {
                            // Blocks until the drop finishes or is cancelled; OnDrop of a target
                            // in this process runs inside this call.
                            DragDrop.DoDragDrop(_selectorDrag, itemWert, DragDropEffects.Move);
                        }
                    }
                    catch (COMException ex)
                    {
                        // A COMException from the drag is reported as a normal error instead of
                        // propagating out of the mouse handler.
                        Fehlermeldungen.meldungNormal(ex,
                            "Zu dieser Exception kam es bei unseren Tests vom 10.10.19, wenn Drag and Drop nicht innerhalb eiener DPV-Instanz sondern zwischen verschiedenen Instanzen gemacht wird.");
                    }
                }
                // Cleared after every drag attempt, so a later drop from elsewhere is not taken
                // for an internal move.
                _selectorDrag = null;
            }
        }

        private void OnDrop(object sender, DragEventArgs e)
        {
            _selectorZielDrop = (Selector)sender;

            if (e.Data == null)
                return;

            // A null value from holeWert ends the drop without changes.
            object wert = holeWert(e.Data);
            if (wert == null)
            {
                _selectorZielDrop = null;
                return;
            }

            try
            {
                // The type of the target's current item is the item type passed to holeWertDrop;
                // without a current item the dropped value's own type is used.
                object itemWert = holeWertDrop(wert, wert.GetType(), _selectorZielDrop.Items.CurrentItem?.GetType() ?? wert.GetType());

                // UnsetValue from holeWertDrop means the value cannot be placed in this selector.
                if (itemWert == DependencyProperty.UnsetValue)
                {
                    return;
                }

                // When source and target are the same selector, the drop is a reorder rather than
                // a transfer.
                if (_selectorDrag != null && _selectorDrag == _selectorZielDrop)
                {
                    object itemWertPosition = holeWertSelector(_selectorZielDrop, e.GetPosition(_selectorZielDrop));
                    // Dropping an item onto itself leaves the list as it is.
                    if (itemWert == itemWertPosition)
                    {
                        return;
                    }
                    ((IList)_selectorDrag.ItemsSource).Remove(wert);

                    // The index is computed after the old entry is removed, so it refers to the
                    // list without the moved item.
                    int index = ermittleDropIndex(e);
                    fuegeWertHinzu(itemWert, index);

                    return;
                }

                // Transfers from another selector are checked by pruefeDropErlaubt; after the
                // insert, the source's ItemsSource is replaced by what
                // behandleElementItemsSourceDrag returns.
                if (pruefeDropErlaubt(itemWert))
                {
                    int dropindex = ermittleDropIndex(e);

                    fuegeWertHinzu(itemWert, dropindex);
                    ItemsSourceDrag = behandleElementItemsSourceDrag(wert, ItemsSourceDrag);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the dropped value's type, and a localized message is
                // shown.
                Fehlermeldungen.meldungTyp(ex, wert.GetType());
                MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbMeldungFehlerDrop"));
            }

            // Cleared after a completed or failed insert.
            _selectorZielDrop = null;
        }


        /// <summary>
        ///     Diese Methode ermittelt den Dropindex.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private int ermittleDropIndex(DragEventArgs e)
        {
            // Stays -1 when the pointer is over no Control.
            int indexDrop = -1;

            Point position = e.GetPosition(_selectorZielDrop);
            UIElement element = holeElementSelector(_selectorZielDrop, position);
            if (element is Control listElement)
            {
                // Half the item height separates inserting before from inserting after. With an
                // item 40 high at index 3 and the pointer at Y 25 inside it, 25 > 20 gives index
                // 4, while Y 10 keeps index 3.
                double hoehe = listElement.ActualHeight / 2;
                Point positionElement = e.GetPosition(element);
                int index = _selectorZielDrop.Items.IndexOf(holeWertSelector(_selectorZielDrop, position));

                if (index >= 0)
                {
                    if (positionElement.Y > hoehe)
                    {
                        index++;
                    }
                    indexDrop = index;
                }
                else
                {
                    // The hit Control is not an item, for example the selector's own empty area,
                    // so the value goes to the front.
                    indexDrop = 0;
                }
            }

            return indexDrop;

        }



        /// <summary>
        /// Hit-tests the point and walks up the visual tree until the ItemContainerGenerator
        /// recognizes an item container, then returns that container. Reaching the selector returns
        /// the selector, and leaving the tree returns null.
        /// </summary>
        protected UIElement holeElementSelector(Selector source, Point position)
        {
            object itemWert = DependencyProperty.UnsetValue;

            UIElement element = source.InputHitTest(position) as UIElement;

            if (element != null)
            {
                while (itemWert == DependencyProperty.UnsetValue)
                {
                    itemWert = source.ItemContainerGenerator.ItemFromContainer(element);

                    if (itemWert == DependencyProperty.UnsetValue)
                    {
                        element = VisualTreeHelper.GetParent(element) as UIElement;
                    }

                    if (element == source || element == null)
                    {
                        return element;
                    }
                }
                return element;
            }

            return null;

        }


        /// <summary>
        /// Inserts through the overload, then, when ItemsSource is not data-bound, copies the items
        /// into a new collection of the same type and assigns it as ItemsSource so the selector
        /// rebuilds its containers; a bound ItemsSource is kept and its view refreshed. The copy needs a
        /// public parameterless constructor. UpdateLayout makes the new containers exist right away
        /// for hit-testing.
        /// </summary>
        protected void fuegeWertHinzu(object wert, int index)
        {
            IList items = (IList)(_selectorZielDrop.ItemsSource);

            fuegeWertHinzu(wert, index, items);

            if (BindingOperations.IsDataBound(_selectorZielDrop, ItemsControl.ItemsSourceProperty))
            {
                _selectorZielDrop.Items.Refresh();
            }
            else
            {
                IList sammlung = (IList)Activator.CreateInstance(items.GetType(), false);
                foreach (object obj in items)
                {
                    sammlung.Add(obj);
                }
                _selectorZielDrop.ItemsSource = sammlung;
            }
            _selectorZielDrop.UpdateLayout();
        }

        /// <summary>
        /// Uses the same walk as holeElementSelector but returns the item value, which is
        /// UnsetValue when the point is on no item.
        /// </summary>
        protected object holeWertSelector(Selector source, Point position)
        {

            object itemWert = DependencyProperty.UnsetValue;

            UIElement element = source.InputHitTest(position) as UIElement;

            if (element != null)
            {
                while (itemWert == DependencyProperty.UnsetValue)
                {
                    itemWert = source.ItemContainerGenerator.ItemFromContainer(element);

                    if (itemWert == DependencyProperty.UnsetValue)
                    {
                        element = VisualTreeHelper.GetParent(element) as UIElement;
                    }

                    if (element == source || element == null)
                    {
                        return itemWert;
                    }
                }
            }

            return itemWert;
        }


        /// <summary>
        /// Both handlers go on the attached Selector, which must accept drops (AllowDrop) for
        /// OnDrop to run.
        /// </summary>
        protected override void OnAttached()
        {
            ((Selector)AssociatedObject).PreviewMouseLeftButtonDown += OnPreviewMouseLeftButtonDown;
            ((Selector)AssociatedObject).Drop += OnDrop;
        }

        /// <summary>
        /// Removes the same two handlers that OnAttached added.
        /// </summary>
        protected override void OnDetaching()
        {
            ((Selector)AssociatedObject).PreviewMouseLeftButtonDown -= OnPreviewMouseLeftButtonDown;
            ((Selector)AssociatedObject).Drop -= OnDrop;

        }

        #endregion Methoden

        #region Konstruktoren

        public SelectorDragDropBasisVerhalten()
        {
        }

        #endregion Konstruktoren

        /// <summary>
        /// Target of the drop in progress; fuegeWertHinzu and ermittleDropIndex read it, so it is
        /// set at the start of OnDrop.
        /// </summary>
        protected Selector _selectorZielDrop;

        /// <summary>
        /// Source selector of the drag in progress; it is null when no drag started here is
        /// running.
        /// </summary>
        protected Selector _selectorDrag;

    }

}
