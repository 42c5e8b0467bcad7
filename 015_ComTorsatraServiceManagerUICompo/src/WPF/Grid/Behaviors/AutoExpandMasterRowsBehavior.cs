/*
 * Grid behavior that reacts to every new items source. It expands each visible master row and then
 * collapses any row whose detail turns out to have no visible rows, so only rows with detail
 * content stay open.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Behaviors
{
    using DevExpress.Mvvm.UI.Interactivity;
    using DevExpress.Xpf.Grid;

    public class AutoExpandMasterRowsBehavior : Behavior<GridControl>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.ItemsSourceChanged += OnGridControlItemsSourceChanged;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.ItemsSourceChanged -= OnGridControlItemsSourceChanged;

            base.OnDetaching();
        }

        /// <summary>
        /// VisibleRowCount is read again on each pass of the loop, so the bound follows any change
        /// that expanding rows makes.
        /// </summary>
        private void OnGridControlItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            for (var rowIndex = 0; rowIndex < AssociatedObject.VisibleRowCount; rowIndex++)
            {
                var rowHandle = AssociatedObject.GetRowHandleByVisibleIndex(rowIndex);

                AssociatedObject.ExpandMasterRow(rowHandle);

                var detail = AssociatedObject.GetDetail(rowHandle);
                // The detail is only known after expanding. A null detail gives a null comparison,
                // which is false, so that row stays expanded.
                if (detail?.VisibleRowCount == 0)
                {
                    AssociatedObject.CollapseMasterRow(rowHandle);
                }
            }
        }
    }
}
