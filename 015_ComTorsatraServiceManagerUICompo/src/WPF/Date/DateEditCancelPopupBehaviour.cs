using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Date
{
    /// <summary>
    /// Allow to disable DateEdit popup.
    /// </summary>
    public class DateEditCancelPopupBehaviour : Behavior<DateEdit>
    {
        protected override void OnAttached()
        {
            // The handler is static and holds no state, so attaching and detaching only wire and
            // unwire the event.
            AssociatedObject.PopupOpening += OnDateEditPopupOpening;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.PopupOpening -= OnDateEditPopupOpening;
        }

        /// <summary>
        /// Disable popup by cancel it.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">DateEdit event arguments.</param>
        private static void OnDateEditPopupOpening(object sender, OpenPopupEventArgs e)
        {
            // Cancelling here stops every opening of the popup, whether from the button or the
            // keyboard, so the editor only accepts typed or pasted values.
            e.Cancel = true;
        }
    }
}
