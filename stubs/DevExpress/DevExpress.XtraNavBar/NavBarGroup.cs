// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarGroup (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    /// <summary>A group of a nav bar: a header button that expands or collapses its container.</summary>
    public class NavBarGroup
    {
        private readonly Button header = new Button { Dock = DockStyle.Top, TextAlign = System.Drawing.ContentAlignment.MiddleLeft, FlatStyle = FlatStyle.Flat };
        private NavBarGroupControlContainer controlContainer;
        private bool expanded = true;
        private int groupClientHeight = 100;

        public NavBarGroup()
        {
            header.Click += (s, e) => Expanded = !Expanded;
        }

        internal Button Header => header;

        public string Caption
        {
            get { return header.Text; }
            set { header.Text = value; }
        }

        /// <summary>
        /// GroupStyle is only stored in this stub, and the container shows whatever the style;
        /// DevExpress shows a group's control container only with the ControlContainer style.
        /// </summary>
        public NavBarGroupStyle GroupStyle { get; set; }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                if (controlContainer != null) controlContainer.Visible = value;
            }
        }

        public int GroupClientHeight
        {
            get { return groupClientHeight; }
            set
            {
                groupClientHeight = value;
                if (controlContainer != null) controlContainer.Height = value;
            }
        }

        public NavBarGroupControlContainer ControlContainer
        {
            get { return controlContainer; }
            set
            {
                controlContainer = value;
                if (value == null) return;
                value.Dock = DockStyle.Top;
                value.Height = groupClientHeight;
                value.Visible = expanded;
                Owner?.ShowGroups();
            }
        }

        internal NavBarControl Owner { get; set; }
    }
}
