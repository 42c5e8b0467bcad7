/*
 * Hosts wizard steps as pages of a DevExpress tab control and steps through them with the Prev and
 * Next buttons. Subclasses add pages with AddPage and may hide them later with VisiblePage, which
 * finds the tab through the pages map. Every change to the pages or to the selection ends in
 * UpdateUI, which enables the buttons from the selected index and the tab count. Save invokes
 * whatever delegate the caller has put in the Save field. Cancel carries DialogResult.Cancel and
 * is the form's CancelButton, so Esc triggers it too.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraTab;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// A wizard whose steps are the tabs of a tab control: Prev and Next move between the visible
    /// tabs, Save runs the Save action, Cancel closes the form.
    /// </summary>
    public class TabbedWizardForm : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Keyed by the content control given to AddPage. A control that was never added makes the
        /// indexer in VisiblePage throw KeyNotFoundException. Adding the same control twice
        /// replaces its entry, so VisiblePage then acts on the newer tab.
        /// </summary>
        private readonly IDictionary<Control, XtraTabPage> pages = new Dictionary<Control, XtraTabPage>();
        protected XtraTabControl tabControl;
        protected DevExpress.XtraEditors.SimpleButton cancelButton;
        protected DevExpress.XtraEditors.SimpleButton prevButton;
        protected DevExpress.XtraEditors.SimpleButton nextButton;
        protected DevExpress.XtraEditors.SimpleButton saveButton;

        /// <summary>
        /// Run by the Save button. A field, so that a caller may replace the handlers as well as
        /// add to them.
        /// </summary>
        public Action Save;

        public TabbedWizardForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the control as the content of a new tab; tabs appear in the order they are added.
        /// </summary>
        protected void AddPage(Control control, string caption)
        {
            var page = new XtraTabPage { Text = caption };
            // Fill docking sizes the content to its page, and so to the tab control, which is
            // anchored on all four sides.
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            tabControl.TabPages.Add(page);
            pages[control] = page;
            // The page count has changed, so the buttons are refreshed. With one tab at index 0,
            // Count is 1 and Next is disabled; after a second tab is added, 0 < 1 enables Next.
            UpdateUI();
        }

        /// <summary>
        /// Shows or hides the tab of a control added by AddPage.
        /// </summary>
        protected void VisiblePage(Control control, bool visible)
        {
            pages[control].PageVisible = visible;
            UpdateUI();
        }

        /// <summary>
        /// Prev is enabled when a tab precedes the selected one, Next when one follows it.
        /// </summary>
        private void UpdateUI()
        {
            int index = tabControl.SelectedIndex;
            prevButton.Enabled = index > 0;
            // index >= 0 keeps Next disabled when no tab is selected (SelectedIndex -1). With
            // three tabs, index 1 enables Next because 1 < 2, and index 2 disables it.
            nextButton.Enabled = index >= 0 && index < tabControl.TabPages.Count - 1;
        }

        private void prevButton_Click(object sender, EventArgs e)
        {
            // Prev is enabled only when the index is above 0, so this never goes below 0.
            tabControl.SelectedIndex--;
            UpdateUI();
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            tabControl.SelectedIndex++;
            UpdateUI();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // With no handler assigned, the button does nothing. A combined delegate runs its
            // handlers in the order they were added.
            Save?.Invoke();
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the buttons in step when the user clicks a tab header instead of using Prev or
            // Next.
            UpdateUI();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The four buttons are anchored bottom-right and the tab control on all sides, so resizing
        /// the form grows the tab area and keeps the buttons in the corner.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.prevButton = new DevExpress.XtraEditors.SimpleButton();
            this.nextButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(486, 329);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // prevButton
            // 
            this.prevButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.prevButton.Location = new System.Drawing.Point(180, 354);
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new System.Drawing.Size(75, 23);
            this.prevButton.TabIndex = 1;
            this.prevButton.Text = "< Prev";
            this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Location = new System.Drawing.Point(261, 354);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(75, 23);
            this.nextButton.TabIndex = 2;
            this.nextButton.Text = "Next >";
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(342, 354);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 3;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(423, 354);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            // 
            // TabbedWizardForm
            // 
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(510, 389);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.prevButton);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.Name = "TabbedWizardForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
