// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarControl (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    /// <summary>A stack of collapsible groups, each a header over a control container.</summary>
    public class NavBarControl : Panel, ISupportInitialize
    {
        public NavBarControl()
        {
            AutoScroll = true;
            Groups = new NavGroupCollection(this);
        }

        public NavGroupCollection Groups { get; }

        public NavBarGroup ActiveGroup { get; set; }

        public NavBarAppearances Appearance { get; } = new NavBarAppearances();

        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();

        public string ContentButtonHint { get; set; }

        public int ExplorerBarGroupInterval { get; set; }

        public int ExplorerBarGroupOuterIndent { get; set; }

        public SkinExplorerBarViewScrollStyle SkinExplorerBarViewScrollStyle { get; set; }

        public bool StoreDefaultPaintStyleName { get; set; }

        /// <summary>Lays the groups out top to bottom: each header, then its container.</summary>
        internal void ShowGroups()
        {
            SuspendLayout();
            Controls.Clear();
            foreach (var group in Groups.Reverse())
            {
                if (group.ControlContainer != null) Controls.Add(group.ControlContainer);
                Controls.Add(group.Header);
            }
            ResumeLayout();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
