/*
 * Grid view behavior that commits the current edit when Enter is pressed and consumes the key.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Behaviors
{
    using System.Windows;
    using System.Windows.Input;
    using DevExpress.Mvvm.UI.Interactivity;
    using DevExpress.Xpf.Grid;

    public class GridViewCommitEditingOnEnterKeyDownBehavior : Behavior<GridViewBase>
    {
        protected override void OnAttached()
        {
            AssociatedObject.PreviewKeyDown += OnGridControlPreviewKeyDown;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.PreviewKeyDown -= OnGridControlPreviewKeyDown;
        }

        /// <summary>
        /// PreviewKeyDown tunnels, so the view sees Enter before the active editor does. In WPF
        /// Key.Return and Key.Enter are the same value, so both keys commit.
        /// </summary>
        private void OnGridControlPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return)
            {
                return;
            }

            AssociatedObject.CommitEditing();

            // Marking the event handled keeps Enter from reaching the editor and the view's
            // default handling after the commit.
            e.Handled = true;
        }
    }
}
