// Stand-in for the DevExpress type DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a multi-line text editor.</summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;
        private bool wordWrap = true;

        public ScrollBars ScrollBars
        {
            get { return scrollBars; }
            set { scrollBars = value; OnPropertiesChanged(); }
        }

        public bool WordWrap
        {
            get { return wordWrap; }
            set { wordWrap = value; OnPropertiesChanged(); }
        }
    }
}
