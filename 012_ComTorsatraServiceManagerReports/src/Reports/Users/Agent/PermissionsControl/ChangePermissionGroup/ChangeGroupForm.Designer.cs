namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.ChangePermissionGroup
{
    partial class ChangeGroupForm : Com.Torsatra.ServiceManager.UIComponents.BaseUIC.BaseForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.permissionsCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.canelButton = new DevExpress.XtraEditors.SimpleButton();
            this.forAllSubagentsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionsCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.forAllSubagentsCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(14, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(115, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "New Permissions Group:";
            // 
            // permissionsCombo
            // 
            this.permissionsCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.permissionsCombo.Location = new System.Drawing.Point(12, 31);
            this.permissionsCombo.Name = "permissionsCombo";
            this.permissionsCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.permissionsCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.permissionsCombo.Size = new System.Drawing.Size(322, 20);
            this.permissionsCombo.TabIndex = 1;
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(178, 88);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 3;
            this.saveButton.Text = "Ok";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // canelButton
            // 
            this.canelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.canelButton.Location = new System.Drawing.Point(259, 88);
            this.canelButton.Name = "canelButton";
            this.canelButton.Size = new System.Drawing.Size(75, 23);
            this.canelButton.TabIndex = 4;
            this.canelButton.Text = "Cancel";
            this.canelButton.Click += new System.EventHandler(this.canelButton_Click);
            // 
            // forAllSubagentsCheckEdit
            // 
            this.forAllSubagentsCheckEdit.Location = new System.Drawing.Point(10, 57);
            this.forAllSubagentsCheckEdit.Name = "forAllSubagentsCheckEdit";
            this.forAllSubagentsCheckEdit.Properties.AutoWidth = true;
            this.forAllSubagentsCheckEdit.Properties.Caption = "Also change group for all sub-agents";
            this.forAllSubagentsCheckEdit.Size = new System.Drawing.Size(199, 19);
            this.forAllSubagentsCheckEdit.TabIndex = 2;
            // 
            // ChangeGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 123);
            this.Controls.Add(this.forAllSubagentsCheckEdit);
            this.Controls.Add(this.canelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.permissionsCombo);
            this.Controls.Add(this.labelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeGroupForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Permissions Group";
            this.Load += new System.EventHandler(this.ChangeGroupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.permissionsCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.forAllSubagentsCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit permissionsCombo;
        protected DevExpress.XtraEditors.SimpleButton saveButton;
        protected DevExpress.XtraEditors.SimpleButton canelButton;
        private DevExpress.XtraEditors.CheckEdit forAllSubagentsCheckEdit;
    }
}
