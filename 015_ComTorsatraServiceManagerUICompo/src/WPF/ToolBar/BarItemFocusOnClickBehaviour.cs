using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Bars;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ToolBar
{
    /// <summary>
    /// Focus on item when it is clicked.
    /// </summary>
    public class BarItemFocusOnClickBehaviour : Behavior<BarItem>
    {
        protected override void OnAttached()
        {
            // A BarItem must be focusable for the Focus call in the click handler to take effect;
            // detaching restores the value to false.
            AssociatedObject.Focusable = true;
            AssociatedObject.ItemClick += OnItemClick;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.Focusable = false;
            AssociatedObject.ItemClick -= OnItemClick;
        }

        /// <summary>
        /// Add focus to a <see cref="BarItem"/> when it was clicked.
        /// Sometimes this is required to avoid second mouse button click to be required
        /// during the process of transition from another visual element to this one.
        /// To implement this a call to <see cref="System.Windows.ContentElement.Focus()"/> is issued.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private static void OnItemClick(object sender, ItemClickEventArgs e)
        {
            ((BarItem)sender).Focus();
        }
    }
}
