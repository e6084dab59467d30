/*
 * Brings a StackPanel into view after one of its bindings updates a target, but only when its
 * DataContext is an ICD tree view model marked as selected. The handler is subscribed on attach
 * and removed again on detach.
 */
using Microsoft.Xaml.Behaviors;
using System.Windows.Controls;
using System.Windows.Data;
using QuaroVio.Client.DialogFenster.ViewModels.TreeViewViewModels.ICDKatalog;

namespace QuaroVio.Client.DialogFenster.Verhalten
{
    public class StackPanelIcdVerhalten : Behavior<StackPanel>
    {
        #region geerbte Methoden

        /// <summary>
        /// Aufruf, wenn das Behavior dem Zielobjekt zugewiesen wird
        /// </summary>
        protected override void OnAttached()
        {
            // WPF raises TargetUpdated only for bindings that set NotifyOnTargetUpdated to true.
            this.AssociatedObject.TargetUpdated += AssociatedObject_TargetUpdated;
        }

        private void AssociatedObject_TargetUpdated(object sender, DataTransferEventArgs e)
        {
            // Any other DataContext, including null, leaves the panel where it is.
            var vm = this.AssociatedObject.DataContext as VmTreeViewIcdBasis;
            if (vm != null)
            {
                if (vm.istSelektiert)
                {
                    this.AssociatedObject.BringIntoView();
                }
            }
        }

        /// <summary>
        /// Aufruf, wenn das Behavior von dem Zielobjekt getrennt wird
        /// </summary>
        protected override void OnDetaching()
        {
            // Without this, the handler would keep firing after the behavior is detached.
            this.AssociatedObject.TargetUpdated -= AssociatedObject_TargetUpdated;
        }

        #endregion
    }
}
