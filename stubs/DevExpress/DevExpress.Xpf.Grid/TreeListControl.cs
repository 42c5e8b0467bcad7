// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TreeListControl (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    /// <summary>The WPF tree list.</summary>
    public class TreeListControl : DataControlBase
    {
        private TreeListView view;

        public TreeListControl()
        {
            View = new TreeListView();
        }

        public TreeListView View
        {
            get { return view; }
            set
            {
                view = value;
                if (view != null) view.DataControl = this;
            }
        }

        public event TreeListCopyingToClipboardEventHandler CopyingToClipboard;

        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
    }
}
