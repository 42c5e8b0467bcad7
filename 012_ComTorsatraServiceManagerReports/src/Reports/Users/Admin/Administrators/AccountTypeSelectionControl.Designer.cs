using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
    internal partial class AccountTypeSelectionControl
	{
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        private UIComponents.UserGUI.GroupedCheckedListBoxControl.GroupedCheckedComboBoxEdit faceCheckedComboBoxEdit;
        private DevExpress.XtraEditors.RadioGroup accountTypeRadioGroup;
        private DevExpress.XtraEditors.LabelControl allowedFacesLabelControl;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
			this.accountTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
			this.allowedFacesLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.faceCheckedComboBoxEdit = new Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl.GroupedCheckedComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.accountTypeRadioGroup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.faceCheckedComboBoxEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// accountTypeRadioGroup
			// 
			this.accountTypeRadioGroup.Location = new System.Drawing.Point(3, 3);
			this.accountTypeRadioGroup.Name = "accountTypeRadioGroup";
			this.accountTypeRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.accountTypeRadioGroup.Properties.Appearance.Options.UseBackColor = true;
			this.accountTypeRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.accountTypeRadioGroup.Size = new System.Drawing.Size(194, 49);
			this.accountTypeRadioGroup.TabIndex = 6;
			this.accountTypeRadioGroup.SelectedIndexChanged += new System.EventHandler(this.accountTypeRadioGroup_SelectedIndexChanged);
			// 
			// allowedFacesLabelControl
			// 
			this.allowedFacesLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.allowedFacesLabelControl.Location = new System.Drawing.Point(19, 57);
			this.allowedFacesLabelControl.Name = "allowedFacesLabelControl";
			this.allowedFacesLabelControl.Size = new System.Drawing.Size(72, 13);
			this.allowedFacesLabelControl.TabIndex = 7;
			this.allowedFacesLabelControl.Text = "Allowed Faces:";
			// 
			// faceCheckedComboBoxEdit
			// 
			this.faceCheckedComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.faceCheckedComboBoxEdit.Location = new System.Drawing.Point(97, 55);
			this.faceCheckedComboBoxEdit.Name = "faceCheckedComboBoxEdit";
			this.faceCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
			this.faceCheckedComboBoxEdit.Size = new System.Drawing.Size(98, 20);
			this.faceCheckedComboBoxEdit.TabIndex = 2;
			this.faceCheckedComboBoxEdit.EditValueChanged += new System.EventHandler(this.faceCheckedComboBoxEdit_EditValueChanged);
			// 
			// AccountTypeSelectionControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.allowedFacesLabelControl);
			this.Controls.Add(this.accountTypeRadioGroup);
			this.Controls.Add(this.faceCheckedComboBoxEdit);
			this.Name = "AccountTypeSelectionControl";
			this.Size = new System.Drawing.Size(200, 78);
			((System.ComponentModel.ISupportInitialize)(this.accountTypeRadioGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.faceCheckedComboBoxEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
    }
}
