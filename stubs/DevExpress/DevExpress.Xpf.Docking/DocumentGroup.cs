// Stand-in for the DevExpress type DevExpress.Xpf.Docking.DocumentGroup (not served here), written from the callers in this tree: called members only.
using DevExpress.Xpf.Docking.Base;

namespace DevExpress.Xpf.Docking
{
    /// <summary>A tabbed group of documents.</summary>
    public class DocumentGroup : LayoutGroup
    {
        public event SelectedItemChangedEventHandler SelectedItemChanged;
    }
}
