namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions
{
    partial class SingleBonusSettingControl
    {
        private System.ComponentModel.IContainer? components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bonusTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.editHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.deleteHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.bonusSettingsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.bonusTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteHyperLinkEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bonusTableLayoutPanel
            // 
            this.bonusTableLayoutPanel.ColumnCount = 3;
            this.bonusTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bonusTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.bonusTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.bonusTableLayoutPanel.Controls.Add(this.editHyperLinkEdit, 1, 0);
            this.bonusTableLayoutPanel.Controls.Add(this.deleteHyperLinkEdit, 2, 0);
            this.bonusTableLayoutPanel.Controls.Add(this.bonusSettingsLabelControl, 0, 0);
            this.bonusTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bonusTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.bonusTableLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            this.bonusTableLayoutPanel.Name = "bonusTableLayoutPanel";
            this.bonusTableLayoutPanel.RowCount = 1;
            this.bonusTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.bonusTableLayoutPanel.Size = new System.Drawing.Size(368, 36);
            this.bonusTableLayoutPanel.TabIndex = 13;
            // 
            // editHyperLinkEdit
            // 
            this.editHyperLinkEdit.EditValue = "Edit";
            this.editHyperLinkEdit.Location = new System.Drawing.Point(296, 3);
            this.editHyperLinkEdit.Name = "editHyperLinkEdit";
            this.editHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.editHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.editHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.editHyperLinkEdit.Size = new System.Drawing.Size(25, 18);
            this.editHyperLinkEdit.TabIndex = 0;
            this.editHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.editHyperLinkEdit_OpenLink);
            // 
            // deleteHyperLinkEdit
            // 
            this.deleteHyperLinkEdit.EditValue = "Delete";
            this.deleteHyperLinkEdit.Location = new System.Drawing.Point(327, 3);
            this.deleteHyperLinkEdit.Name = "deleteHyperLinkEdit";
            this.deleteHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.deleteHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.deleteHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.deleteHyperLinkEdit.Size = new System.Drawing.Size(38, 18);
            this.deleteHyperLinkEdit.TabIndex = 1;
            this.deleteHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.deleteHyperLinkEdit_OpenLink);
            // 
            // bonusSettingsLabelControl
            // 
            this.bonusSettingsLabelControl.AllowHtmlString = true;
            this.bonusSettingsLabelControl.Appearance.Options.UseTextOptions = true;
            this.bonusSettingsLabelControl.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.bonusSettingsLabelControl.AutoEllipsis = true;
            this.bonusSettingsLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.bonusSettingsLabelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bonusSettingsLabelControl.Location = new System.Drawing.Point(3, 3);
            this.bonusSettingsLabelControl.Name = "bonusSettingsLabelControl";
            this.bonusSettingsLabelControl.Size = new System.Drawing.Size(287, 30);
            this.bonusSettingsLabelControl.TabIndex = 2;
            this.bonusSettingsLabelControl.Text = "bonusSettingsLabelControl";
            // 
            // SingleBonusSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bonusTableLayoutPanel);
            this.Name = "SingleBonusSettingControl";
            this.Size = new System.Drawing.Size(368, 36);
            this.Load += new System.EventHandler(this.GiveBonusControl_Load);
            this.bonusTableLayoutPanel.ResumeLayout(false);
            this.bonusTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteHyperLinkEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel bonusTableLayoutPanel;
        private DevExpress.XtraEditors.HyperLinkEdit editHyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit deleteHyperLinkEdit;
        private DevExpress.XtraEditors.LabelControl bonusSettingsLabelControl;
    }
}
