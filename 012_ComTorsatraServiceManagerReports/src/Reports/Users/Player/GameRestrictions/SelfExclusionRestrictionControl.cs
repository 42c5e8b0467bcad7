/*
 * WinForms panel that edits a self-exclusion restriction as a number of days or a permanent flag.
 * The constructor copies the restriction's values into the editors. The buttons write the editor
 * values back into the same shared `BLGameRestrictionEditable` object and then invoke the caller's
 * save callback. Ticking Permanently clears and locks the day count, so a permanent exclusion is
 * written with an empty period. A read-only flag locks both editors and hides both buttons.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    internal class SelfExclusionRestrictionControl : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly SimpleHandler Save;
        private readonly BLGameRestrictionEditable restriction;

        /// <summary>
        /// Builds the designer layout first, because the public constructor writes into these
        /// editors right after.
        /// </summary>
        private SelfExclusionRestrictionControl()
        {
            this.InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
        }

        public SelfExclusionRestrictionControl(BLGameRestrictionEditable restriction, SimpleHandler save, bool readOnly) : this()
        {
            this.restriction = restriction;

            // Only a named restriction gets its name as the label, and only then is the warning
            // label shown. With an empty name, the label keeps its designer text "Self-exclusion
            // period".
            bool display = !string.IsNullOrEmpty(restriction.Name);
            this.warningLabelControl.Visible = display;
            if (display) 
                this.selfExclusionPeriodLabel.Text = restriction.Name;
            
            DevExpressControlHelper.SetTextEditMask(this.selfExclusionPeriodTextEdit, LocalValidityMasks.Integer8, true, true);
            SelfExclusionPeriod = (int?)restriction.TimeLimit;
            Permanently = restriction.PermanentExclusion;
            // Called explicitly because `CheckedChanged` does not fire when Permanently stays
            // false. This makes sure the day field is enabled in that case.
            UpdateSelfExclusionPeriodEdit();
            Save = save;
            saveButton.Enabled = false;
            if (readOnly)
            {
                selfExclusionPeriodTextEdit.Enabled = false;
                permanentlyCheckEdit.Enabled = false;
                saveButton.Visible = false;
                removeButton.Visible = false;
            }
        }

        private bool Permanently
        {
            get
            {
                return this.permanentlyCheckEdit.Checked;
            }
            set
            {
                this.permanentlyCheckEdit.Checked = value;
            }
        }

        private int? SelfExclusionPeriod
        {
            get
            {
                // Reads the editor value through a decimal conversion and casts it to a nullable
                // int; that int is what `DoSave` writes into `TimeLimit`.
                return (int?)NumericUtils.ConvertToDecimal(selfExclusionPeriodTextEdit.EditValue);
            }
            set
            {
                this.selfExclusionPeriodTextEdit.EditValue = value;
            }
        }

        /// <summary>
        /// Keeps the rule that a permanent exclusion has no day count. For example, with 30 days
        /// entered and Permanently ticked, the field becomes empty and disabled, and a save writes
        /// `TimeLimit` as null with `PermanentExclusion` true.
        /// </summary>
        private void UpdateSelfExclusionPeriodEdit()
        {
            if (this.permanentlyCheckEdit.Checked)
            {
                SelfExclusionPeriod = default(int?);
                this.selfExclusionPeriodTextEdit.Enabled = false;
                return;
            }
            this.selfExclusionPeriodTextEdit.Enabled = true;
        }

        private void permanentlyCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSelfExclusionPeriodEdit();
        }

        /// <summary>
        /// Shared by both editors. Any change, including one made in code, enables saving, and
        /// nothing disables it again after a save.
        /// </summary>
        private void edit_EditValueChanged(object sender, EventArgs e)
        {
            saveButton.Enabled = true;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            DoSave();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            // Clearing Permanently fires `CheckedChanged`, which re-enables the day field. The
            // empty values are then saved at once.
            SelfExclusionPeriod = default(int?);
            Permanently = false;
            DoSave();
        }

        /// <summary>
        /// Writes the values into the shared restriction before invoking the callback, so the
        /// callback sees the edited state. A null callback still updates the object.
        /// </summary>
        private void DoSave()
        {
            restriction.TimeLimit = SelfExclusionPeriod;
            restriction.PermanentExclusion = Permanently;
            Save?.Invoke();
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

        /// <summary>
        /// Both the check box and the text edit send `EditValueChanged` to `edit_EditValueChanged`.
        /// </summary>
        private void InitializeComponent()
        {
            this.permanentlyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.daysLabel = new DevExpress.XtraEditors.LabelControl();
            this.selfExclusionPeriodLabel = new DevExpress.XtraEditors.LabelControl();
            this.selfExclusionPeriodTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.removeButton = new DevExpress.XtraEditors.SimpleButton();
            this.editorsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.warningLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.permanentlyCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfExclusionPeriodTextEdit.Properties)).BeginInit();
            this.editorsFlowLayoutPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.buttonsFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // permanentlyCheckEdit
            // 
            this.permanentlyCheckEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.permanentlyCheckEdit.Location = new System.Drawing.Point(213, 3);
            this.permanentlyCheckEdit.Name = "permanentlyCheckEdit";
            this.permanentlyCheckEdit.Properties.Caption = "Permanently";
            this.permanentlyCheckEdit.Size = new System.Drawing.Size(88, 19);
            this.permanentlyCheckEdit.TabIndex = 3;
            this.permanentlyCheckEdit.CheckedChanged += new System.EventHandler(this.permanentlyCheckEdit_CheckedChanged);
            this.permanentlyCheckEdit.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
            // 
            // daysLabel
            // 
            this.daysLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.daysLabel.Location = new System.Drawing.Point(184, 6);
            this.daysLabel.Name = "daysLabel";
            this.daysLabel.Size = new System.Drawing.Size(23, 13);
            this.daysLabel.TabIndex = 2;
            this.daysLabel.Text = "days";
            // 
            // selfExclusionPeriodLabel
            // 
            this.selfExclusionPeriodLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.selfExclusionPeriodLabel.Location = new System.Drawing.Point(3, 6);
            this.selfExclusionPeriodLabel.Name = "selfExclusionPeriodLabel";
            this.selfExclusionPeriodLabel.Size = new System.Drawing.Size(99, 13);
            this.selfExclusionPeriodLabel.TabIndex = 0;
            this.selfExclusionPeriodLabel.Text = "Self-exclusion period";
            // 
            // selfExclusionPeriodTextEdit
            // 
            this.selfExclusionPeriodTextEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.selfExclusionPeriodTextEdit.Location = new System.Drawing.Point(108, 3);
            this.selfExclusionPeriodTextEdit.Name = "selfExclusionPeriodTextEdit";
            this.selfExclusionPeriodTextEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.selfExclusionPeriodTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.selfExclusionPeriodTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfExclusionPeriodTextEdit.Size = new System.Drawing.Size(70, 20);
            this.selfExclusionPeriodTextEdit.TabIndex = 1;
            this.selfExclusionPeriodTextEdit.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(289, 3);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = "Set limit";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeButton.Location = new System.Drawing.Point(208, 3);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(75, 23);
            this.removeButton.TabIndex = 6;
            this.removeButton.Text = "Remove limit";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // editorsFlowLayoutPanel
            // 
            this.editorsFlowLayoutPanel.Controls.Add(this.selfExclusionPeriodLabel);
            this.editorsFlowLayoutPanel.Controls.Add(this.selfExclusionPeriodTextEdit);
            this.editorsFlowLayoutPanel.Controls.Add(this.daysLabel);
            this.editorsFlowLayoutPanel.Controls.Add(this.permanentlyCheckEdit);
            this.editorsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorsFlowLayoutPanel.Location = new System.Drawing.Point(3, 22);
            this.editorsFlowLayoutPanel.Name = "editorsFlowLayoutPanel";
            this.editorsFlowLayoutPanel.Size = new System.Drawing.Size(367, 26);
            this.editorsFlowLayoutPanel.TabIndex = 7;
            // 
            // warningLabelControl
            // 
            this.warningLabelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warningLabelControl.Location = new System.Drawing.Point(6, 3);
            this.warningLabelControl.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.warningLabelControl.Name = "warningLabelControl";
            this.warningLabelControl.Size = new System.Drawing.Size(212, 13);
            this.warningLabelControl.TabIndex = 4;
            this.warningLabelControl.Text = "Restriction works only for real money games";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.buttonsFlowLayoutPanel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.warningLabelControl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.editorsFlowLayoutPanel, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(373, 150);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // buttonsFlowLayoutPanel
            // 
            this.buttonsFlowLayoutPanel.Controls.Add(this.saveButton);
            this.buttonsFlowLayoutPanel.Controls.Add(this.removeButton);
            this.buttonsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.buttonsFlowLayoutPanel.Location = new System.Drawing.Point(3, 54);
            this.buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
            this.buttonsFlowLayoutPanel.Size = new System.Drawing.Size(367, 93);
            this.buttonsFlowLayoutPanel.TabIndex = 9;
            // 
            // SelfExclusionRestrictionControl
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SelfExclusionRestrictionControl";
            this.Size = new System.Drawing.Size(373, 150);
            ((System.ComponentModel.ISupportInitialize)(this.permanentlyCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfExclusionPeriodTextEdit.Properties)).EndInit();
            this.editorsFlowLayoutPanel.ResumeLayout(false);
            this.editorsFlowLayoutPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.buttonsFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit permanentlyCheckEdit;
        private DevExpress.XtraEditors.LabelControl daysLabel;
        private DevExpress.XtraEditors.LabelControl selfExclusionPeriodLabel;
        private DevExpress.XtraEditors.TextEdit selfExclusionPeriodTextEdit;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton removeButton;
        private System.Windows.Forms.FlowLayoutPanel editorsFlowLayoutPanel;
        private DevExpress.XtraEditors.LabelControl warningLabelControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel buttonsFlowLayoutPanel;
    }
}
