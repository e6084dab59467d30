/*
 * Selection-changed data for a calendar's routed event, passing the removed and added items
 * straight to the WPF base class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace QuaroVio.Allgemein.BasisKlassen
{
    public class KalenderAuswahlGeaendertEventArgs : SelectionChangedEventArgs
    {
        #region Konstruktoren

        public KalenderAuswahlGeaendertEventArgs(RoutedEvent eventId, IList removedItems, IList addedItems)
            : base(eventId, removedItems, addedItems)
        { }

        /// <summary>
        /// A handler registered as the generic EventHandler&lt;SelectionChangedEventArgs&gt; is
        /// called directly with this instance. Any other delegate type, such as
        /// SelectionChangedEventHandler, goes through the base class dispatch.
        /// </summary>
        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            if (genericHandler is EventHandler<SelectionChangedEventArgs> handler)
                handler(genericTarget, this);
            else
                base.InvokeEventHandler(genericHandler, genericTarget);
        }
        #endregion
    }
}
