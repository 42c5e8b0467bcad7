namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI {
    partial class MonthYearEditorControl {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ComboBoxEdit monthComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl monthLabel;
        private DevExpress.XtraEditors.LabelControl yearLabel;
        private DevExpress.XtraEditors.SpinEdit yearSpinEdit;
        private DevExpress.XtraEditors.CheckEdit emptyCheckEdit;
        private DevExpress.XtraEditors.PanelControl editorsPanelControl;

        private void InitializeComponent() {
            this.monthComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.monthLabel = new DevExpress.XtraEditors.LabelControl();
            this.yearLabel = new DevExpress.XtraEditors.LabelControl();
            this.yearSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.emptyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.editorsPanelControl = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.monthComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yearSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editorsPanelControl)).BeginInit();
            this.editorsPanelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // monthComboBoxEdit
            // 
            this.monthComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.monthComboBoxEdit.Location = new System.Drawing.Point(45, 5);
            this.monthComboBoxEdit.Name = "monthComboBoxEdit";
            this.monthComboBoxEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.monthComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.monthComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.monthComboBoxEdit.Size = new System.Drawing.Size(104, 20);
            this.monthComboBoxEdit.TabIndex = 1;
            // 
            // monthLabel
            // 
            this.monthLabel.Location = new System.Drawing.Point(3, 6);
            this.monthLabel.Name = "monthLabel";
            this.monthLabel.Size = new System.Drawing.Size(34, 13);
            this.monthLabel.TabIndex = 0;
            this.monthLabel.Text = "Month:";
            // 
            // yearLabel
            // 
            this.yearLabel.Location = new System.Drawing.Point(3, 32);
            this.yearLabel.Name = "yearLabel";
            this.yearLabel.Size = new System.Drawing.Size(26, 13);
            this.yearLabel.TabIndex = 2;
            this.yearLabel.Text = "Year:";
            // 
            // yearSpinEdit
            // 
            this.yearSpinEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.yearSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.yearSpinEdit.Location = new System.Drawing.Point(45, 31);
            this.yearSpinEdit.Name = "yearSpinEdit";
            this.yearSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.yearSpinEdit.Properties.DisplayFormat.FormatString = "f0";
            this.yearSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yearSpinEdit.Properties.EditFormat.FormatString = "f0";
            this.yearSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.yearSpinEdit.Properties.IsFloatValue = false;
            this.yearSpinEdit.Properties.Mask.EditMask = "f0";
            this.yearSpinEdit.Size = new System.Drawing.Size(104, 20);
            this.yearSpinEdit.TabIndex = 3;
            // 
            // emptyCheckEdit
            // 
            this.emptyCheckEdit.Location = new System.Drawing.Point(1, 3);
            this.emptyCheckEdit.Name = "emptyCheckEdit";
            this.emptyCheckEdit.Properties.Caption = "Empty Date";
            this.emptyCheckEdit.Size = new System.Drawing.Size(83, 19);
            this.emptyCheckEdit.TabIndex = 0;
            this.emptyCheckEdit.CheckedChanged += new System.EventHandler(this.emptyCheckEdit_CheckedChanged);
            // 
            // editorsPanelControl
            // 
            this.editorsPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editorsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.editorsPanelControl.Controls.Add(this.yearSpinEdit);
            this.editorsPanelControl.Controls.Add(this.monthComboBoxEdit);
            this.editorsPanelControl.Controls.Add(this.monthLabel);
            this.editorsPanelControl.Controls.Add(this.yearLabel);
            this.editorsPanelControl.Location = new System.Drawing.Point(3, 23);
            this.editorsPanelControl.Name = "editorsPanelControl";
            this.editorsPanelControl.Size = new System.Drawing.Size(151, 51);
            this.editorsPanelControl.TabIndex = 1;
            // 
            // MonthYearEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.editorsPanelControl);
            this.Controls.Add(this.emptyCheckEdit);
            this.Name = "MonthYearEditorControl";
            this.Size = new System.Drawing.Size(156, 78);
            ((System.ComponentModel.ISupportInitialize)(this.monthComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yearSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptyCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editorsPanelControl)).EndInit();
            this.editorsPanelControl.ResumeLayout(false);
            this.editorsPanelControl.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
