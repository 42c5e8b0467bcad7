namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList
{
	partial class MassBonusListForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private DevExpress.XtraEditors.GroupControl templatesGoupControl;
		private DevExpress.XtraEditors.GroupControl bonusGroupControl;
		private DevExpress.XtraEditors.SimpleButton saveSimpleButton;
		private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
		private DevExpress.XtraEditors.CheckEdit templatesCheckEdit;
		private Global.Promotions.Common.BonusSettingsControl bonusSettingsControl;
		private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
		private Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboBoxViewControl messageTemplateControl;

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
			this.components = new System.ComponentModel.Container();
			this.templatesGoupControl = new DevExpress.XtraEditors.GroupControl();
			this.messageTemplateControl = new Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboBoxViewControl();
			this.templatesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.bonusGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.bonusSettingsControl = new Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BonusSettingsControl();
			this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.templatesGoupControl)).BeginInit();
			this.templatesGoupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.templatesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusGroupControl)).BeginInit();
			this.bonusGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// templatesGoupControl
			// 
			this.templatesGoupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.templatesGoupControl.Controls.Add(this.messageTemplateControl);
			this.templatesGoupControl.Controls.Add(this.templatesCheckEdit);
			this.templatesGoupControl.Location = new System.Drawing.Point(11, 13);
			this.templatesGoupControl.Name = "templatesGoupControl";
			this.templatesGoupControl.Size = new System.Drawing.Size(463, 64);
			this.templatesGoupControl.TabIndex = 0;
			this.templatesGoupControl.Text = "Send mail";
			this.templatesGoupControl.UseDisabledStatePainter = false;
			// 
			// messageTemplateControl
			// 
			this.messageTemplateControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.messageTemplateControl.Location = new System.Drawing.Point(105, 31);
			this.messageTemplateControl.Name = "messageTemplateControl";
			this.messageTemplateControl.OnSelectedItemChanged = null;
			this.messageTemplateControl.Size = new System.Drawing.Size(353, 20);
			this.messageTemplateControl.TabIndex = 1;
			// 
			// templatesCheckEdit
			// 
            this.templatesCheckEdit.EditValue = true;
			this.templatesCheckEdit.Location = new System.Drawing.Point(5, 31);
			this.templatesCheckEdit.Name = "templatesCheckEdit";
			this.templatesCheckEdit.Properties.Caption = "Email template:";
			this.templatesCheckEdit.Size = new System.Drawing.Size(94, 19);
			this.templatesCheckEdit.TabIndex = 0;
			this.templatesCheckEdit.CheckedChanged += new System.EventHandler(this.templatesCheckEdit_CheckedChanged);
			// 
			// bonusGroupControl
			// 
			this.bonusGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.bonusGroupControl.Controls.Add(this.bonusSettingsControl);
			this.bonusGroupControl.Location = new System.Drawing.Point(11, 84);
			this.bonusGroupControl.Name = "bonusGroupControl";
			this.bonusGroupControl.Size = new System.Drawing.Size(463, 216);
			this.bonusGroupControl.TabIndex = 1;
			this.bonusGroupControl.Text = "Give a bonus";
			this.bonusGroupControl.UseDisabledStatePainter = false;
			// 
			// bonusSettingsControl
			// 
            this.bonusSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bonusSettingsControl.Location = new System.Drawing.Point(2, 20);
            this.bonusSettingsControl.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
			this.bonusSettingsControl.Name = "bonusSettingsControl";
			this.bonusSettingsControl.Size = new System.Drawing.Size(459, 194);
			this.bonusSettingsControl.TabIndex = 0;
			// 
			// saveSimpleButton
			// 
			this.saveSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.saveSimpleButton.Location = new System.Drawing.Point(271, 313);
			this.saveSimpleButton.Name = "saveSimpleButton";
			this.saveSimpleButton.Size = new System.Drawing.Size(121, 23);
			this.saveSimpleButton.TabIndex = 2;
			this.saveSimpleButton.Text = "Send mail && give bonus";
			this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
			// 
			// cancelSimpleButton
			// 
			this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelSimpleButton.Location = new System.Drawing.Point(398, 313);
			this.cancelSimpleButton.Name = "cancelSimpleButton";
			this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
			this.cancelSimpleButton.TabIndex = 3;
			this.cancelSimpleButton.Text = "Cancel";
			this.cancelSimpleButton.Click += new System.EventHandler(this.cancelSimpleButton_Click);
			// 
			// dxValidationProvider
			// 
			this.dxValidationProvider.ValidateHiddenControls = false;
			// 
			// MassBonusListForm
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(484, 349);
			this.Controls.Add(this.cancelSimpleButton);
			this.Controls.Add(this.saveSimpleButton);
			this.Controls.Add(this.bonusGroupControl);
			this.Controls.Add(this.templatesGoupControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "MassBonusListForm";
			this.ShowIcon = false;
			this.Text = "Mass bonus";
			this.Load += new System.EventHandler(this.MassBonusListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.templatesGoupControl)).EndInit();
			this.templatesGoupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.templatesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusGroupControl)).EndInit();
			this.bonusGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
