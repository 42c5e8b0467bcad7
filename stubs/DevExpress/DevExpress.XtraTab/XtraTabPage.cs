// Stand-in for the DevExpress type DevExpress.XtraTab.XtraTabPage (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>A tab page that may be hidden (taken out of its tab control) or disabled.</summary>
    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;
        private XtraTabControl owner;
        private int ownerIndex;

        public PageAppearance Appearance { get; } = new PageAppearance();

        public string Tooltip
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }

        /// <summary>The picture shown in the page header beside its text.</summary>
        public System.Drawing.Image Image { get; set; }

        public bool PageEnabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                if (!value && Parent is XtraTabControl control)
                {
                    owner = control;
                    ownerIndex = control.TabPages.IndexOf(this);
                    control.TabPages.Remove(this);
                }
                else if (value && owner != null)
                {
                    owner.ShowPage(this, ownerIndex);
                }
            }
        }
    }
}
