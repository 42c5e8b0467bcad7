using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PersonalInfo
{
    partial class CreateAgentForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cardLayoutEditorsControl = new Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.CardLayoutEditorsControl();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.revenueCurrencyGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.revenueCurrencyComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.revenueCurrencyLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.agentRevenueSettingsControl = new Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings.AgentRevenueSettingsControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.revenueCurrencyLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.agentRevenueSettingsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.revenueCurrencyGroupControl)).BeginInit();
            this.revenueCurrencyGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.revenueCurrencyComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.revenueCurrencyLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentRevenueSettingsLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // cardLayoutEditorsControl
            // 
            this.cardLayoutEditorsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.cardLayoutEditorsControl.Location = new System.Drawing.Point(12, 12);
            this.cardLayoutEditorsControl.Name = "cardLayoutEditorsControl";
            this.cardLayoutEditorsControl.Size = new System.Drawing.Size(339, 369);
            this.cardLayoutEditorsControl.TabIndex = 0;
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(626, 390);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(707, 390);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // revenueCurrencyGroupControl
            // 
            this.revenueCurrencyGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.revenueCurrencyGroupControl.Controls.Add(this.revenueCurrencyComboBoxEdit);
            this.revenueCurrencyGroupControl.Controls.Add(this.revenueCurrencyLabelControl);
            this.revenueCurrencyGroupControl.Location = new System.Drawing.Point(2, 2);
            this.revenueCurrencyGroupControl.Name = "revenueCurrencyGroupControl";
            this.revenueCurrencyGroupControl.Size = new System.Drawing.Size(423, 52);
            this.revenueCurrencyGroupControl.TabIndex = 0;
            this.revenueCurrencyGroupControl.Text = "Revenue currency";
            // 
            // revenueCurrencyComboBoxEdit
            // 
            this.revenueCurrencyComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.revenueCurrencyComboBoxEdit.Location = new System.Drawing.Point(151, 28);
            this.revenueCurrencyComboBoxEdit.Name = "revenueCurrencyComboBoxEdit";
            this.revenueCurrencyComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.revenueCurrencyComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.revenueCurrencyComboBoxEdit.Size = new System.Drawing.Size(267, 20);
            this.revenueCurrencyComboBoxEdit.TabIndex = 1;
            // 
            // revenueCurrencyLabelControl
            // 
            this.revenueCurrencyLabelControl.Location = new System.Drawing.Point(11, 31);
            this.revenueCurrencyLabelControl.Name = "revenueCurrencyLabelControl";
            this.revenueCurrencyLabelControl.Size = new System.Drawing.Size(117, 13);
            this.revenueCurrencyLabelControl.TabIndex = 0;
            this.revenueCurrencyLabelControl.Text = "Agent revenue currency";
            // 
            // layoutControl
            // 
            this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl.Controls.Add(this.agentRevenueSettingsControl);
            this.layoutControl.Controls.Add(this.revenueCurrencyGroupControl);
            this.layoutControl.Location = new System.Drawing.Point(356, 12);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(427, 369);
            this.layoutControl.TabIndex = 1;
            this.layoutControl.Text = "layoutControl1";
            // 
            // agentRevenueSettingsControl
            // 
            this.agentRevenueSettingsControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.agentRevenueSettingsControl.Location = new System.Drawing.Point(2, 58);
            this.agentRevenueSettingsControl.Name = "agentRevenueSettingsControl";
            this.agentRevenueSettingsControl.Size = new System.Drawing.Size(423, 309);
            this.agentRevenueSettingsControl.TabIndex = 1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.revenueCurrencyLayoutControlItem,
            this.agentRevenueSettingsLayoutControlItem});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(427, 369);
            this.Root.TextVisible = false;
            // 
            // revenueCurrencyLayoutControlItem
            // 
            this.revenueCurrencyLayoutControlItem.Control = this.revenueCurrencyGroupControl;
            this.revenueCurrencyLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.revenueCurrencyLayoutControlItem.MaxSize = new System.Drawing.Size(0, 56);
            this.revenueCurrencyLayoutControlItem.MinSize = new System.Drawing.Size(5, 56);
            this.revenueCurrencyLayoutControlItem.Name = "revenueCurrencyLayoutControlItem";
            this.revenueCurrencyLayoutControlItem.Size = new System.Drawing.Size(427, 56);
            this.revenueCurrencyLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.revenueCurrencyLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.revenueCurrencyLayoutControlItem.TextVisible = false;
            // 
            // agentRevenueSettingsLayoutControlItem
            // 
            this.agentRevenueSettingsLayoutControlItem.Control = this.agentRevenueSettingsControl;
            this.agentRevenueSettingsLayoutControlItem.Location = new System.Drawing.Point(0, 56);
            this.agentRevenueSettingsLayoutControlItem.Name = "agentRevenueSettingsLayoutControlItem";
            this.agentRevenueSettingsLayoutControlItem.Size = new System.Drawing.Size(427, 313);
            this.agentRevenueSettingsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.agentRevenueSettingsLayoutControlItem.TextVisible = false;
            // 
            // CreateAgentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 426);
            this.Controls.Add(this.layoutControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cardLayoutEditorsControl);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.Name = "CreateAgentForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Create Agent";
            this.Load += new System.EventHandler(this.CreateAgentForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.revenueCurrencyGroupControl)).EndInit();
            this.revenueCurrencyGroupControl.ResumeLayout(false);
            this.revenueCurrencyGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.revenueCurrencyComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.revenueCurrencyLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.agentRevenueSettingsLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        
        private UIComponents.BaseUIC.LayoutEditorsControl.CardLayoutEditorsControl cardLayoutEditorsControl;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private Settings.RevenueSettings.AgentRevenueSettingsControl agentRevenueSettingsControl;
        private DevExpress.XtraEditors.GroupControl revenueCurrencyGroupControl;
        private DevExpress.XtraEditors.ComboBoxEdit revenueCurrencyComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl revenueCurrencyLabelControl;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem revenueCurrencyLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem agentRevenueSettingsLayoutControlItem;
    }
}
