/*
 * A base dialog for multi-step wizards. Its pages are the children of groupControl, and step is a
 * 1-based step number running up to stepCount. Load and the Next and Prev buttons change step,
 * call the DoStep hook so subclasses can react, and then refresh the button states in UpdateUI.
 * Save calls the Finish hook. Subclasses set subject and stepCount, add the pages and override the
 * hooks.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// Summary description for WizardForm.
    /// </summary>
    public class WizardForm : BaseForm
    {
        /// <summary>
        /// step starts at 0. The Load handler calls Next, so the first DoStep runs with step 1.
        /// </summary>
        protected int step;
        private System.ComponentModel.IContainer components = null;
        protected DevExpress.XtraEditors.GroupControl groupControl;
        protected DevExpress.XtraEditors.SimpleButton cancelButton;
        protected DevExpress.XtraEditors.SimpleButton prevButton;
        protected DevExpress.XtraEditors.SimpleButton nextButton;
        protected DevExpress.XtraEditors.SimpleButton saveButton;
        /// <summary>
        /// subject is the prefix placed before each page's text in the group caption.
        /// </summary>
        protected string subject = string.Empty;
        protected int stepCount = 1;
        /// <summary>
        /// When true, Save stays enabled on every step. When false, Save is enabled only on the
        /// last step.
        /// </summary>
        bool saveInAllStep = true;

        public WizardForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        public bool SaveInAllStep
        {
            get { return saveInAllStep; }
            set { saveInAllStep = value; }
        }
        #region Common UI and Logic
        private void UpdateUI()
        {
            // For example, with stepCount 3: on step 1, Prev is off and Next is on. On step 3,
            // Next is off and Save is on regardless of saveInAllStep.
            prevButton.Enabled = (step > 1);
            nextButton.Enabled = step != stepCount;
            saveButton.Enabled = step == stepCount || saveInAllStep;
        }
        /// <summary>
        /// Takes a 0-based child index and ignores an out-of-range index. It sets the caption and
        /// shows only the chosen page.
        /// </summary>
        protected void SetVisibleControl(int index)
        {
            int count = Pages.Count;
            if (0 <= index && index < count)
            {
                groupControl.Text = subject + Pages[index].Text;
                for (int i = 0; i < count; i++)
                {
                    Pages[i].Visible = (index == i);
                }
            }
        }
        // you don't need base.Controls
        protected Control.ControlCollection Pages
        {
            // Pages means the children of groupControl, not the form's own Controls, which also
            // hold the buttons.
            get { return groupControl.Controls; }
        }
        protected virtual void DoStep()
        {
        }
        #endregion
        #region Common Events Handler
        private void nextButton_Click(object sender, System.EventArgs e)
        {
            Next();
        }

        private void prevButton_Click(object sender, System.EventArgs e)
        {
            Prev();
        }

        /// <summary>
        /// Next and Prev do not check bounds. Only the button states set by UpdateUI keep step
        /// within 1..stepCount.
        /// </summary>
        private void Next()
        {
            step++;
            DoStep();
            UpdateUI();
        }
        private void Prev()
        {
            step--;
            DoStep();
            UpdateUI();
        }
        private void WizardForm_Load(object sender, System.EventArgs e)
        {
            Next();
        }
        #endregion

        protected virtual void Finish()
        {
        }

        /// <summary>
        /// The designer gives saveButton DialogResult.Cancel, the same as cancelButton.
        /// </summary>
        private void saveButton_Click(object sender, System.EventArgs e)
        {
            Finish();
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.groupControl = new DevExpress.XtraEditors.GroupControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.prevButton = new DevExpress.XtraEditors.SimpleButton();
            this.nextButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Location = new System.Drawing.Point(12, 12);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new System.Drawing.Size(286, 483);
            this.groupControl.TabIndex = 200;
            this.groupControl.Text = "groupControl";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(223, 503);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 203;
            this.cancelButton.Text = "Cancel";
            // 
            // prevButton
            // 
            this.prevButton.Location = new System.Drawing.Point(61, 503);
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new System.Drawing.Size(75, 23);
            this.prevButton.TabIndex = 202;
            this.prevButton.Text = "Prev Step";
            this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(142, 503);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(75, 23);
            this.nextButton.TabIndex = 201;
            this.nextButton.Text = "Next Step";
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.saveButton.Location = new System.Drawing.Point(176, 503);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 204;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // WizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 536);
            this.Controls.Add(this.groupControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.prevButton);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.saveButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "WizardForm";
            this.Text = "WizardForm";
            this.Load += new System.EventHandler(this.WizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
