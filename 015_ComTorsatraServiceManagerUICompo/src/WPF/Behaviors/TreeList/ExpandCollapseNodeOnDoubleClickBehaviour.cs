using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Behaviors.TreeList
    {
    /// <summary>
    /// The expand collapse node on double click behaviour.
    /// </summary>
    public class ExpandCollapseNodeOnDoubleClickBehaviour : Behavior<TreeListView>
        {
        protected override void OnAttached()
            {
            base.OnAttached();
            AssociatedObject.RowDoubleClick += OnRowDoubleClick;
            }

        /// <summary>
        /// The on row double click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private static void OnRowDoubleClick( object sender, RowDoubleClickEventArgs e )
            {
            var treeList = ( TreeListView ) sender;
            int rowHandle = e.HitInfo.RowHandle;
            TreeListNode node = treeList.GetNodeByRowHandle( rowHandle );
            // Leaf nodes have nothing to toggle, so the double-click is ignored.
            if ( node.Nodes.Count == 0 ) { return; }

            // Toggles by row handle, so each double-click reverses the previous state.
            if ( node.IsExpanded ) { treeList.CollapseNode( rowHandle ); }
            else { treeList.ExpandNode( rowHandle ); }
            }

        protected override void OnDetaching()
            {
            AssociatedObject.RowDoubleClick -= OnRowDoubleClick;
            base.OnDetaching();
            }
        }
    }
