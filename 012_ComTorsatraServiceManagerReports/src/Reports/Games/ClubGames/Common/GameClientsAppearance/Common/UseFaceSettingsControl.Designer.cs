namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Common
{
    partial class UseFaceSettingsControl
    {
        private System.ComponentModel.IContainer components;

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
            this.enabledFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.enabledCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.enabledPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.enabledFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enabledCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enabledPictureEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // enabledFlowLayoutPanel
            // 
            this.enabledFlowLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.enabledFlowLayoutPanel.AutoSize = true;
            this.enabledFlowLayoutPanel.Controls.Add(this.enabledCheckEdit);
            this.enabledFlowLayoutPanel.Controls.Add(this.enabledPictureEdit);
            this.enabledFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.enabledFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.enabledFlowLayoutPanel.Name = "enabledFlowLayoutPanel";
            this.enabledFlowLayoutPanel.Size = new System.Drawing.Size(218, 19);
            this.enabledFlowLayoutPanel.TabIndex = 19;
            // 
            // enabledCheckEdit
            // 
            this.enabledCheckEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.enabledCheckEdit.Location = new System.Drawing.Point(0, 0);
            this.enabledCheckEdit.Margin = new System.Windows.Forms.Padding(0);
            this.enabledCheckEdit.Name = "enabledCheckEdit";
            this.enabledCheckEdit.Properties.AutoWidth = true;
            this.enabledCheckEdit.Properties.Caption = "Use special settings for <facename>";
            this.enabledCheckEdit.Size = new System.Drawing.Size(199, 19);
            this.enabledCheckEdit.TabIndex = 17;
            this.enabledCheckEdit.CheckedChanged += new System.EventHandler(this.enabledCheckEdit_CheckedChanged);
            this.enabledCheckEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.enabledCheckEdit_EditValueChanging);
            // 
            // enabledPictureEdit
            // 
            this.enabledPictureEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.enabledPictureEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.enabledPictureEdit.EditValue = Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
            this.enabledPictureEdit.Location = new System.Drawing.Point(199, 0);
            this.enabledPictureEdit.Margin = new System.Windows.Forms.Padding(0);
            this.enabledPictureEdit.Name = "enabledPictureEdit";
            this.enabledPictureEdit.Properties.AllowFocused = false;
            this.enabledPictureEdit.Properties.ShowMenu = false;
            this.enabledPictureEdit.Properties.ReadOnly = true;
            this.enabledPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.enabledPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.enabledPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.enabledPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.enabledPictureEdit.Properties.ZoomAccelerationFactor = 1D;
            this.enabledPictureEdit.Size = new System.Drawing.Size(19, 19);
            this.enabledPictureEdit.TabIndex = 18;
            // 
            // UseFaceSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.enabledFlowLayoutPanel);
            this.Name = "UseFaceSettingsControl";
            this.Size = new System.Drawing.Size(218, 19);
            this.enabledFlowLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.enabledCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enabledPictureEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel enabledFlowLayoutPanel;
        private DevExpress.XtraEditors.CheckEdit enabledCheckEdit;
        private DevExpress.XtraEditors.PictureEdit enabledPictureEdit;
    }
}
