namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport
{
    internal partial class PlayerVisibleColumnsControl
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
            this.selectNoneHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.selectAllHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.selectNoneHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAllHyperLinkEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel.Location = new System.Drawing.Point(3, 27);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(279, 288);
            this.flowLayoutPanel.TabIndex = 2;
            // 
            // selectNoneHyperLinkEdit
            // 
            this.selectNoneHyperLinkEdit.EditValue = "Select none";
            this.selectNoneHyperLinkEdit.Location = new System.Drawing.Point(53, 3);
            this.selectNoneHyperLinkEdit.Name = "selectNoneHyperLinkEdit";
            this.selectNoneHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.selectNoneHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.selectNoneHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.selectNoneHyperLinkEdit.Size = new System.Drawing.Size(62, 18);
            this.selectNoneHyperLinkEdit.TabIndex = 1;
            this.selectNoneHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.selectNoneHyperLinkEdit_OpenLink);
            // 
            // selectAllHyperLinkEdit
            // 
            this.selectAllHyperLinkEdit.EditValue = "Select all";
            this.selectAllHyperLinkEdit.Location = new System.Drawing.Point(3, 3);
            this.selectAllHyperLinkEdit.Name = "selectAllHyperLinkEdit";
            this.selectAllHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.selectAllHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.selectAllHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.selectAllHyperLinkEdit.Size = new System.Drawing.Size(48, 18);
            this.selectAllHyperLinkEdit.TabIndex = 0;
            this.selectAllHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.selectAllHyperLinkEdit_OpenLink);
            // 
            // PlayerVisibleColumnsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.selectNoneHyperLinkEdit);
            this.Controls.Add(this.selectAllHyperLinkEdit);
            this.Name = "PlayerVisibleColumnsControl";
            this.Size = new System.Drawing.Size(285, 318);
            ((System.ComponentModel.ISupportInitialize)(this.selectNoneHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAllHyperLinkEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private DevExpress.XtraEditors.HyperLinkEdit selectNoneHyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit selectAllHyperLinkEdit;
    }
}
