namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.InactivitySettings
{
    partial class InactivitySettingsControl
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.hyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.periodPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.daysLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.periodTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.lockPlayerAccountAfterLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit = new DevExpress.XtraEditors.CheckEdit();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodPanelControl)).BeginInit();
            this.periodPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.periodTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit.Properties)).BeginInit();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // hyperLinkEdit
            // 
            this.hyperLinkEdit.EditValue = "(View/Edit email template)";
            this.hyperLinkEdit.Location = new System.Drawing.Point(77, 3);
            this.hyperLinkEdit.Name = "hyperLinkEdit";
            this.hyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit.Size = new System.Drawing.Size(134, 18);
            this.hyperLinkEdit.TabIndex = 1;
            this.hyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit_OpenLink);
            // 
            // periodPanelControl
            // 
            this.periodPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.periodPanelControl.Controls.Add(this.daysLabelControl);
            this.periodPanelControl.Controls.Add(this.periodTextEdit);
            this.periodPanelControl.Controls.Add(this.lockPlayerAccountAfterLabelControl);
            this.periodPanelControl.Location = new System.Drawing.Point(16, 24);
            this.periodPanelControl.Name = "periodPanelControl";
            this.periodPanelControl.Size = new System.Drawing.Size(172, 25);
            this.periodPanelControl.TabIndex = 1;
            this.periodPanelControl.UseDisabledStatePainter = false;
            // 
            // daysLabelControl
            // 
            this.daysLabelControl.Location = new System.Drawing.Point(79, 5);
            this.daysLabelControl.Name = "daysLabelControl";
            this.daysLabelControl.Size = new System.Drawing.Size(82, 13);
            this.daysLabelControl.TabIndex = 2;
            this.daysLabelControl.Text = "days of inactivity";
            // 
            // periodTextEdit
            // 
            this.periodTextEdit.Location = new System.Drawing.Point(35, 3);
            this.periodTextEdit.Name = "periodTextEdit";
            this.periodTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.periodTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.periodTextEdit.Size = new System.Drawing.Size(38, 20);
            this.periodTextEdit.TabIndex = 1;
            // 
            // lockPlayerAccountAfterLabelControl
            // 
            this.lockPlayerAccountAfterLabelControl.Location = new System.Drawing.Point(5, 5);
            this.lockPlayerAccountAfterLabelControl.Name = "lockPlayerAccountAfterLabelControl";
            this.lockPlayerAccountAfterLabelControl.Size = new System.Drawing.Size(24, 13);
            this.lockPlayerAccountAfterLabelControl.TabIndex = 0;
            this.lockPlayerAccountAfterLabelControl.Text = "after";
            // 
            // checkEdit
            // 
            this.checkEdit.Location = new System.Drawing.Point(3, 3);
            this.checkEdit.Name = "checkEdit";
            this.checkEdit.Properties.AutoWidth = true;
            this.checkEdit.Properties.Caption = "checkEdit";
            this.checkEdit.Size = new System.Drawing.Size(68, 19);
            this.checkEdit.TabIndex = 0;
            this.checkEdit.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel.Controls.Add(this.checkEdit);
            this.flowLayoutPanel.Controls.Add(this.hyperLinkEdit);
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(376, 24);
            this.flowLayoutPanel.TabIndex = 0;
            this.flowLayoutPanel.WrapContents = false;
            // 
            // PlayersInactivitySettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.periodPanelControl);
            this.Name = "PlayersInactivitySettingsControl";
            this.Size = new System.Drawing.Size(379, 49);
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodPanelControl)).EndInit();
            this.periodPanelControl.ResumeLayout(false);
            this.periodPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.periodTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit.Properties)).EndInit();
            this.flowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit;
        private DevExpress.XtraEditors.PanelControl periodPanelControl;
        private DevExpress.XtraEditors.LabelControl daysLabelControl;
        private DevExpress.XtraEditors.TextEdit periodTextEdit;
        private DevExpress.XtraEditors.LabelControl lockPlayerAccountAfterLabelControl;
        private DevExpress.XtraEditors.CheckEdit checkEdit;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
    }
}
