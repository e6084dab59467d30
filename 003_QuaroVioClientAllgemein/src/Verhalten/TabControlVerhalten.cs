using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;

namespace QuaroVio.Client.Allgemein.Verhalten
{
    /// <summary>
    /// Moves keyboard focus across tab headers to the first selectable tab, skipping AuswahlOption
    /// items marked as not selectable.
    /// </summary>
    public class TabControlVerhalten : AttachableForStyleBehavior<TabControl, TabControlVerhalten>
    {
        /// <summary>
        /// Set by any KeyDown and reset after a handled keyboard focus change, to tell keyboard
        /// navigation from mouse clicks.
        /// </summary>
        bool _istTasteRunter = false;

        private void GotKeyboardFocusHandler(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (_istTasteRunter)
            {
                TabItem item = e.OriginalSource as TabItem;
                if (item != null)
                {
                    TabControl tabControl = holeTabControl(item, e.Source);

                    TabControl controlPruefung = sender as TabControl;
                    // Focus landed on a tab of a nested TabControl: focus passes into its selected
                    // tab and this control does nothing further.
                    if (controlPruefung != null && tabControl != controlPruefung)
                    {
                        TabItem selektierterTab = tabControl.SelectedItem as TabItem;
                        if (selektierterTab != null)
                        {
                            selektierterTab.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                        }
                        return;
                    }
                    else if (tabControl != null && e.NewFocus is TabItem && !(e.OldFocus is TabItem))
                    {
                        int richtungGehe = 1;
                        // Only the left Shift key reverses the direction; right Shift is not
                        // checked.
                        if (Keyboard.IsKeyDown(Key.LeftShift))
                        {
                            richtungGehe = -1;
                        }

                        if (tabControl.SelectedItem is TabItem)
                        {
                            tabControl.SelectedIndex = ErweiterungTabControl.holeIndexErstenAktivenTab(tabControl, tabControl.SelectedIndex, richtungGehe);
                            tabControl.UpdateLayout();

                            TabItem selektierterTab = tabControl.SelectedItem as TabItem;
                            if (selektierterTab != null)
                            {
                                selektierterTab.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                            }
                        }
                        else
                        {
                            EigeneMaskeReiter reiter = tabControl.SelectedItem as EigeneMaskeReiter;
                            if (reiter != null)
                            {
                                tabControl.SelectedIndex = reiter.holeIndexErstenAktivenTab(tabControl, tabControl.SelectedIndex, richtungGehe);
                                tabControl.UpdateLayout();

                                TabItem selektierterTab = tabControl.SelectedItem as TabItem;
                                if (selektierterTab != null)
                                {
                                    selektierterTab.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                                }
                            }
                            else if (tabControl.SelectedItem != null && tabControl.SelectedItem.GetType().BaseType == typeof(AuswahlOption)) 
                            {
                                tabControl.SelectedIndex = holeIndexErstenAktivenTab(tabControl, tabControl.SelectedIndex, richtungGehe);
                                tabControl.UpdateLayout(); 
                            }
                        }

                        e.Handled = true;
                        _istTasteRunter = false;
                        return;
                    }
                }
                else
                {
                    _istTasteRunter = false;
                }
            }
            else
            {
                // wird beim drücken der Maustaste aktiv
                TabItem item = e.OriginalSource as TabItem;
                if (item != null)
                {
                    TabControl controlPruefung = sender as TabControl;
                    // Mouse click on the header of the already selected tab moves focus on into
                    // its content.
                    if (controlPruefung != null && item.HasHeader && controlPruefung.SelectedItem != null && controlPruefung.SelectedItem == item)
                    {
                        //Maustasten-Klick auf Reitern, dann Fokus auf Reiter setzen
                        item.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                        return;
                    }

                }
            }
        }

        private void KeyDownhandler(object sender, KeyEventArgs e)
        {
            _istTasteRunter = true;
        }

        /// <summary>
        /// Cycles once through all items from startIndex with wrap-around. Example: 4 items, start
        /// 3, direction 1 checks 0, 1, 2, 3. Returns -1 if none qualifies or direction is 0.
        /// </summary>
        private int holeIndexErstenAktivenTab(TabControl tabControlPruefung, int startIndex, int richtung)
        {
            int ergebnisIndex = -1;
            if (richtung != 0)
            {
                int tabIteration = startIndex;

                // Alle Tabs prüfen, daher auch mit der Anzahl
                for (int i = 0; i < tabControlPruefung.Items.Count; i++)
                {
                    tabIteration += richtung;
                    if (tabIteration >= tabControlPruefung.Items.Count)
                    {
                        // Am Anfang weitermachen
                        tabIteration = 0;
                    }
                    else if (tabIteration < 0)
                    {
                        // Am Ende weitermachen
                        tabIteration = tabControlPruefung.Items.Count - 1;
                    }

                    // Ist das Item nutzbar?
                    AuswahlOption itemPruefung = holeItem(tabControlPruefung.Items[tabIteration]);
                    if (itemPruefung != null && !itemPruefung.nichtAuswaehlbar)
                    {
                        ergebnisIndex = tabIteration;
                        break;
                    }
                }
            }

            return ergebnisIndex;
        }

        private TabControl holeTabControl(TabItem tabItem, object quelle)
        {
            TabControl itemTabControl = null;
            // A tab generated from ItemsSource has no logical parent, so the event source is used
            // instead.
            if (tabItem.Parent != null)
            {
                TabControl tabControlPruefung = tabItem.Parent as TabControl;
                if (tabControlPruefung != null)
                {
                    itemTabControl = tabControlPruefung;
                }
            }
            else
            {
                TabControl tabControlPruefung = quelle as TabControl;
                if (tabControlPruefung != null)
                {
                    itemTabControl = tabControlPruefung;
                }
            }

            return itemTabControl;
        }

        private AuswahlOption holeItem(object tabItem)
        {
            AuswahlOption item = null;
            if (tabItem != null && tabItem.GetType().BaseType == typeof(AuswahlOption))
            {
                item = (AuswahlOption)tabItem;
            }
            return item;
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.KeyDown += KeyDownhandler;
            AssociatedObject.GotKeyboardFocus += GotKeyboardFocusHandler;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.KeyDown -= KeyDownhandler;
            AssociatedObject.GotKeyboardFocus -= GotKeyboardFocusHandler;
        }
    }
}
