/*
 * Table view behavior that shows a group footer only while its group row is expanded.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Behaviors
{
    using DevExpress.Mvvm.UI.Interactivity;
    using DevExpress.Xpf.Grid;

    public class ShowingGroupFooterBehaviour : Behavior<TableView>
    {
        protected override void OnAttached()
        {
            AssociatedObject.ShowingGroupFooter += OnShowingGroupFooter;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.ShowingGroupFooter -= OnShowingGroupFooter;
        }

        private void OnShowingGroupFooter(object sender, ShowingGroupFooterEventArgs e)
        {
            // Allow is set from the expand state of this row, so collapsed groups get no footer.
            e.Allow = e.Source.Grid.IsGroupRowExpanded(e.RowHandle);
        }
    }
}
