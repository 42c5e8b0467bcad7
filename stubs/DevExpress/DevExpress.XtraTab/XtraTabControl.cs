// Stand-in for the DevExpress type DevExpress.XtraTab.XtraTabControl (not served here), written from the callers in this tree: called members only.
using System.Linq;
using System.Windows.Forms;
using System;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>A tab control; <see cref="SelectedTabPage"/> is the page shown.</summary>
    public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize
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

        private XtraTabPage previousPage;

        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public DevExpress.XtraEditors.Controls.BorderStyles BorderStylePage { get; set; }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        /// <summary>Whether the tab headers show; hidden headers leave only the pages' content.</summary>
        public DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set
            {
                showTabHeader = value;
                if (value == DefaultBoolean.False)
                {
                    base.Appearance = TabAppearance.FlatButtons;
                    ItemSize = new System.Drawing.Size(0, 1);
                    SizeMode = TabSizeMode.Fixed;
                }
            }
        }

        private DefaultBoolean showTabHeader;

        public bool UseDisabledStatePainter { get; set; } = true;

        public new AppearanceObject Appearance { get; } = new AppearanceObject();

        public event TabPageChangingEventHandler SelectedPageChanging;

        public event TabPageChangedEventHandler SelectedPageChanged;

        /// <summary>Asks the <see cref="SelectedPageChanging"/> handlers before another page is shown.</summary>
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (e.Cancel || SelectedPageChanging == null) return;
            var args = new TabPageChangingEventArgs(SelectedTab as XtraTabPage, e.TabPage as XtraTabPage);
            SelectedPageChanging(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var page = SelectedTab as XtraTabPage;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previousPage, page));
            previousPage = page;
        }

        /// <summary>The pages, as <see cref="XtraTabPage"/>s.</summary>
        public new XtraTabPageCollection TabPages => tabPages ?? (tabPages = new XtraTabPageCollection(base.TabPages));

        private XtraTabPageCollection tabPages;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
