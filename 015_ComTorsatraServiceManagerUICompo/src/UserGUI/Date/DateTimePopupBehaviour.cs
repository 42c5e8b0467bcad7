/*
 * Behavior for a DevExpress PopupBaseEdit that ties popup closing to BaseDateTimeSaveViewModel
 * events. When the data context becomes such a view model, Saved closes the popup normally and
 * Closed cancels it. When the popup closes in Cancel mode, the view model's CloseCommand runs.
 */
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    public class DateTimePopupBehaviour : Behavior<PopupBaseEdit>
    {
        /// <summary>
        /// A direct cast, so it throws if the editor's data context is any other type.
        /// </summary>
        private BaseDateTimeSaveViewModel DataContext => (BaseDateTimeSaveViewModel)AssociatedObject.DataContext;

        protected override void OnAttached()
        {
            AssociatedObject.DataContextChanged += OnPopupBaseEditDataContextChanged;
            AssociatedObject.PopupClosed += OnPopupBaseEditPopupClosed;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.DataContextChanged -= OnPopupBaseEditDataContextChanged;
            AssociatedObject.PopupClosed -= OnPopupBaseEditPopupClosed;
        }

        private void OnPopupBaseEditDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only data contexts of this view model type are subscribed; any other value is
            // ignored.
            if (e.NewValue is BaseDateTimeSaveViewModel viewModel)
            {
                viewModel.Saved += OnSaved;
                viewModel.Closed += OnClosed;
            }
        }

        private void OnSaved()
        {
            AssociatedObject.ClosePopup();
        }

        private void OnClosed()
        {
            AssociatedObject.CancelPopup();
        }

        /// <summary>
        /// Closes in any mode other than Cancel, such as the one that follows a save, do not run
        /// CloseCommand.
        /// </summary>
        private void OnPopupBaseEditPopupClosed(object sender, ClosePopupEventArgs e)
        {
            if (e.CloseMode != PopupCloseMode.Cancel)
            {
                return;
            }
            DataContext.CloseCommand.Execute(null);
        }
    }
}
