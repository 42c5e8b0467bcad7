namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
	partial class GameMathSettingsControl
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
			if(disposing && (components != null))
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
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.presetEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.applyButton = new DevExpress.XtraEditors.SimpleButton();
            this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.addButton = new DevExpress.XtraEditors.SimpleButton();
            this.presetControl = new DevExpress.XtraEditors.PanelControl();
            this.naturalGameCheck = new DevExpress.XtraEditors.CheckEdit();
            this.payoutPercentCheck = new DevExpress.XtraEditors.CheckEdit();
            this.payoutComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.payoutSettingsControl = new Com.Torsatra.ServiceManager.UIComponents.UserGUI.HorizontalSettingsControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetControl)).BeginInit();
            this.presetControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.naturalGameCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payoutPercentCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payoutComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl.Location = new System.Drawing.Point(17, 73);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(894, 235);
            this.layoutControl.TabIndex = 2;
            this.layoutControl.Text = "layoutControl2";
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Size = new System.Drawing.Size(894, 235);
            this.layoutControlGroup.Text = "Outcome Probability Measures";
            // 
            // presetEdit
            // 
            this.presetEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.presetEdit.Location = new System.Drawing.Point(6, 10);
            this.presetEdit.Name = "presetEdit";
            this.presetEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.presetEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.presetEdit.Size = new System.Drawing.Size(172, 20);
            this.presetEdit.TabIndex = 0;
            // 
            // applyButton
            // 
            this.applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.applyButton.Location = new System.Drawing.Point(184, 9);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 1;
            this.applyButton.Text = "Apply";
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.Location = new System.Drawing.Point(265, 9);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 23);
            this.deleteButton.TabIndex = 2;
            this.deleteButton.Text = "Delete";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addButton.Location = new System.Drawing.Point(346, 9);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 3;
            this.addButton.Text = "Add";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // presetControl
            // 
            this.presetControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.presetControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.presetControl.Controls.Add(this.addButton);
            this.presetControl.Controls.Add(this.deleteButton);
            this.presetControl.Controls.Add(this.presetEdit);
            this.presetControl.Controls.Add(this.applyButton);
            this.presetControl.Location = new System.Drawing.Point(487, 27);
            this.presetControl.Name = "presetControl";
            this.presetControl.Size = new System.Drawing.Size(424, 44);
            this.presetControl.TabIndex = 1;
            // 
            // naturalGameCheck
            // 
            this.naturalGameCheck.Location = new System.Drawing.Point(20, 9);
            this.naturalGameCheck.Name = "naturalGameCheck";
            this.naturalGameCheck.Properties.Caption = "Natural Game";
            this.naturalGameCheck.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.naturalGameCheck.Size = new System.Drawing.Size(104, 19);
            this.naturalGameCheck.TabIndex = 3;
            this.naturalGameCheck.CheckedChanged += new System.EventHandler(this.naturalGameCheck_CheckedChanged);
            // 
            // payoutPercentCheck
            // 
            this.payoutPercentCheck.Location = new System.Drawing.Point(20, 37);
            this.payoutPercentCheck.Name = "payoutPercentCheck";
            this.payoutPercentCheck.Properties.Caption = "Payout Percent";
            this.payoutPercentCheck.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.payoutPercentCheck.Size = new System.Drawing.Size(104, 19);
            this.payoutPercentCheck.TabIndex = 4;
            this.payoutPercentCheck.CheckedChanged += new System.EventHandler(this.payoutPercentCheck_CheckedChanged);
            // 
            // payoutComboBoxEdit
            // 
            this.payoutComboBoxEdit.Location = new System.Drawing.Point(130, 35);
            this.payoutComboBoxEdit.Name = "payoutComboBoxEdit";
            this.payoutComboBoxEdit.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.payoutComboBoxEdit.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.payoutComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.payoutComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.payoutComboBoxEdit.Size = new System.Drawing.Size(100, 20);
            this.payoutComboBoxEdit.TabIndex = 5;
            // 
            // payoutSettingsControl
            // 
            this.payoutSettingsControl.Caption = "";
            this.payoutSettingsControl.Location = new System.Drawing.Point(130, 15);
            this.payoutSettingsControl.Name = "payoutSettingsControl";
            this.payoutSettingsControl.Size = new System.Drawing.Size(306, 52);
            this.payoutSettingsControl.TabIndex = 0;
            this.payoutSettingsControl.Value = 0;
            // 
            // GameMathSettingsControl
            // 
            this.Controls.Add(this.payoutComboBoxEdit);
            this.Controls.Add(this.payoutPercentCheck);
            this.Controls.Add(this.naturalGameCheck);
            this.Controls.Add(this.presetControl);
            this.Controls.Add(this.payoutSettingsControl);
            this.Controls.Add(this.layoutControl);
            this.Name = "GameMathSettingsControl";
            this.Size = new System.Drawing.Size(925, 314);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetControl)).EndInit();
            this.presetControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.naturalGameCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payoutPercentCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payoutComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private DevExpress.XtraEditors.ComboBoxEdit presetEdit;
		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
		private DevExpress.XtraEditors.SimpleButton applyButton;
		private DevExpress.XtraEditors.SimpleButton deleteButton;
		private DevExpress.XtraEditors.SimpleButton addButton;
		private Com.Torsatra.ServiceManager.UIComponents.UserGUI.HorizontalSettingsControl payoutSettingsControl;
		private DevExpress.XtraEditors.PanelControl presetControl;
		private DevExpress.XtraEditors.CheckEdit naturalGameCheck;
		private DevExpress.XtraEditors.CheckEdit payoutPercentCheck;
		private DevExpress.XtraEditors.ComboBoxEdit payoutComboBoxEdit;	
	}
}
