// Stand-in for the DevExpress type DevExpress.XtraTab.XtraTabControl (not served here), written from the callers in this tree: called members only.
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>A tab control; <see cref="SelectedTabPage"/> is the page shown.</summary>
    public class XtraTabControl : TabControl
    {
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        /// <summary>Puts a page shown again back in its place among the pages.</summary>
        internal void ShowPage(XtraTabPage page, int index)
        {
            if (TabPages.Contains(page)) return;
            TabPages.Insert(System.Math.Min(index, TabPages.Count), page);
        }
    }
}
