/*
 * Attached property for a DevExpress TableView: when it is set to a BarManagerActionContainer,
 * each action in that container is appended to the view's total summary menu customizations. The
 * change callback does all the work, and GetActions/SetActions are the accessors XAML uses to set
 * the property.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.AttachedProperties
{
    using System.Windows;
    using DevExpress.Xpf.Bars;
    using DevExpress.Xpf.Grid;

    public static class TotalSummaryMenuCustomizations
    {
        public static readonly DependencyProperty ActionsProperty = DependencyProperty.RegisterAttached(
            "Actions",
            typeof(object),
            typeof(TotalSummaryMenuCustomizations),
            new UIPropertyMetadata(null, OnActionsChanged));

        /// <summary>
        /// The sender must be a TableView and the new value a BarManagerActionContainer, or the
        /// casts throw. Each change appends actions and removes none, so setting the property twice
        /// adds both sets.
        /// </summary>
        private static void OnActionsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            TableView tableView = (TableView) sender;
            var actionsContainer = (BarManagerActionContainer) e.NewValue;
            foreach (var action in actionsContainer.Actions)
            {
                tableView.TotalSummaryMenuCustomizations.Add(action);
            }
        }

        public static object GetActions(DependencyObject obj)
            => obj.GetValue(ActionsProperty);

        public static void SetActions(DependencyObject obj, object value)
            => obj.SetValue(ActionsProperty, value);
    }
}
