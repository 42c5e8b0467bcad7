namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.InactivitySettings
{
    partial class ComppointsInactivitySettingsControl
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
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.checkEdit = new DevExpress.XtraEditors.CheckEdit();
            this.compPointsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.compPointsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.hyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.periodPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.daysLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.periodTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compPointsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodPanelControl)).BeginInit();
            this.periodPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.periodTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel.Controls.Add(this.checkEdit);
            this.flowLayoutPanel.Controls.Add(this.compPointsTextEdit);
            this.flowLayoutPanel.Controls.Add(this.compPointsLabelControl);
            this.flowLayoutPanel.Controls.Add(this.hyperLinkEdit);
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(384, 24);
            this.flowLayoutPanel.TabIndex = 0;
            this.flowLayoutPanel.WrapContents = false;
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
            // compPointsTextEdit
            // 
            this.compPointsTextEdit.Location = new System.Drawing.Point(77, 3);
            this.compPointsTextEdit.Name = "compPointsTextEdit";
            this.compPointsTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.compPointsTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.compPointsTextEdit.Size = new System.Drawing.Size(82, 20);
            this.compPointsTextEdit.TabIndex = 1;
            // 
            // compPointsLabelControl
            // 
            this.compPointsLabelControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.compPointsLabelControl.Location = new System.Drawing.Point(165, 6);
            this.compPointsLabelControl.Name = "compPointsLabelControl";
            this.compPointsLabelControl.Size = new System.Drawing.Size(13, 13);
            this.compPointsLabelControl.TabIndex = 2;
            this.compPointsLabelControl.Text = "CP";
            // 
            // hyperLinkEdit
            // 
            this.hyperLinkEdit.EditValue = "(View/Edit email template)";
            this.hyperLinkEdit.Location = new System.Drawing.Point(184, 3);
            this.hyperLinkEdit.Name = "hyperLinkEdit";
            this.hyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit.Size = new System.Drawing.Size(134, 18);
            this.hyperLinkEdit.TabIndex = 3;
            this.hyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit_OpenLink);
            // 
            // periodPanelControl
            // 
            this.periodPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.periodPanelControl.Controls.Add(this.daysLabelControl);
            this.periodPanelControl.Controls.Add(this.periodTextEdit);
            this.periodPanelControl.Controls.Add(this.labelControl);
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
            // labelControl
            // 
            this.labelControl.Location = new System.Drawing.Point(5, 5);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(24, 13);
            this.labelControl.TabIndex = 0;
            this.labelControl.Text = "after";
            // 
            // ComppointsInactivitySettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.periodPanelControl);
            this.Name = "ComppointsInactivitySettingsControl";
            this.Size = new System.Drawing.Size(384, 49);
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compPointsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodPanelControl)).EndInit();
            this.periodPanelControl.ResumeLayout(false);
            this.periodPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.periodTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private DevExpress.XtraEditors.CheckEdit checkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit;
        private DevExpress.XtraEditors.PanelControl periodPanelControl;
        private DevExpress.XtraEditors.LabelControl daysLabelControl;
        private DevExpress.XtraEditors.TextEdit periodTextEdit;
        private DevExpress.XtraEditors.LabelControl labelControl;
        private DevExpress.XtraEditors.TextEdit compPointsTextEdit;
        private DevExpress.XtraEditors.LabelControl compPointsLabelControl;
    }
}
