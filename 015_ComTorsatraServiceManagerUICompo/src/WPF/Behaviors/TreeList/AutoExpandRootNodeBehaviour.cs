namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Behaviors.TreeList
    {
    using DevExpress.Mvvm.UI.Interactivity;
    using DevExpress.Xpf.Grid.TreeList;
    using DevExpress.Data.TreeList;
    using DevExpress.Xpf.Grid;

    /// <summary>
    /// The auto expand root node behaviour.
    /// </summary>
    public class AutoExpandRootNodeBehaviour : Behavior<TreeListView>
        {
        protected override void OnAttached()
            {
            base.OnAttached();
            AssociatedObject.NodeChanged += OnNodeChanged;
            }

        /// <summary>
        /// The on node changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        private static void OnNodeChanged( object sender, TreeListNodeChangedEventArgs args )
            {
            // On every node addition, only the top-level ancestor of the new node is expanded.
            // Nodes between it and the new node keep their state.
            if ( args.ChangeType == NodeChangeType.Add )
                {
                GetRootNode( args.Node ).IsExpanded = true;
                }
            }

        /// <summary>
        /// The get root node.
        /// </summary>
        /// <param name="node">
        /// The node.
        /// </param>
        /// <returns>
        /// The <see cref="TreeListNode"/>.
        /// </returns>
        private static TreeListNode GetRootNode( TreeListNode node )
            {
            // Climbs parent links until a node has no parent; a node with no parent is returned as
            // is.
            while ( true )
                {
                TreeListNode parent = node.ParentNode;

                if ( parent == null )
                    {
                    // This is the root, as it has no parent.
                    break;
                    }

                // Walk up.
                node = parent;
                }

            return node;
            }
        protected override void OnDetaching()
            {
            AssociatedObject.NodeChanged -= OnNodeChanged;
            base.OnDetaching();
            }
        }
    }
