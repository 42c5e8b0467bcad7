/*
 * WinForms panel that shows a ROFUS self-exclusion as a two-item choice mapped onto the
 * restriction's `PermanentExclusion` flag. The constructor selects the item that matches the flag.
 * Saving writes the choice back into the shared `BLGameRestrictionEditable` and invokes the
 * caller's callback. In read-only mode the combo box is disabled and the save button hidden.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    internal class SelfExclusionRofusRestrictionControl : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly SimpleHandler Save;
        private readonly BLGameRestrictionEditable restriction;

        private const string REGISTERED = "Registered";
        private const string NOT_REGISTERED = "Not registered";


        private SelfExclusionRofusRestrictionControl()
        {
            this.InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            // The combo box has its text editor disabled, so its selection can only be one of
            // these two strings or nothing.
            this.registeredComboBoxEdit.Properties.Items.AddRange(new string[] { REGISTERED, NOT_REGISTERED });
        }

        public SelfExclusionRofusRestrictionControl(BLGameRestrictionEditable restriction, SimpleHandler save, bool readOnly) : this()
        {
            this.restriction = restriction;

            SelectedItem = restriction.PermanentExclusion ? REGISTERED : NOT_REGISTERED;

            Save = save;
            this.saveButton.Enabled = false;
            registeredComboBoxEdit.Enabled = !readOnly;
            this.saveButton.Visible = !readOnly;
        }

        private string SelectedItem
        {
            get
            {
                return (string)registeredComboBoxEdit.SelectedItem;
            }
            set
            {
                registeredComboBoxEdit.SelectedItem = value;
            }
        }

        private void registeredComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            saveButton.Enabled = true;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Any selection other than `REGISTERED`, including none, stores false.
            restriction.PermanentExclusion = SelectedItem == REGISTERED;
            this.Save?.Invoke();
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.selfExclusionPeriodLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.registeredComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.registeredComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(179, 44);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Set Limit";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // selfExclusionPeriodLabelControl
            // 
            this.selfExclusionPeriodLabelControl.Location = new System.Drawing.Point(12, 12);
            this.selfExclusionPeriodLabelControl.Name = "selfExclusionPeriodLabelControl";
            this.selfExclusionPeriodLabelControl.Size = new System.Drawing.Size(114, 13);
            this.selfExclusionPeriodLabelControl.TabIndex = 0;
            this.selfExclusionPeriodLabelControl.Text = "Self Exclusion (ROFUS):";
            // 
            // registeredComboBoxEdit
            // 
            this.registeredComboBoxEdit.Location = new System.Drawing.Point(132, 9);
            this.registeredComboBoxEdit.Name = "registeredComboBoxEdit";
            this.registeredComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.registeredComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.registeredComboBoxEdit.Size = new System.Drawing.Size(106, 20);
            this.registeredComboBoxEdit.TabIndex = 1;
            this.registeredComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.registeredComboBoxEdit_SelectedValueChanged);
            // 
            // SelfExclusionRofusRestrictionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.registeredComboBoxEdit);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.selfExclusionPeriodLabelControl);
            this.Name = "SelfExclusionRofusRestrictionControl";
            this.Size = new System.Drawing.Size(268, 150);
            ((System.ComponentModel.ISupportInitialize)(this.registeredComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.LabelControl selfExclusionPeriodLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit registeredComboBoxEdit;
    }
}
