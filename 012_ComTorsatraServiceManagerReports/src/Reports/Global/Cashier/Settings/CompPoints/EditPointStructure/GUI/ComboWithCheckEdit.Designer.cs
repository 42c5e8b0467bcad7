namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    partial class ComboWithCheckEdit
    {
        private void InitializeComponent()
        {
            this.comboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkBox = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox
            // 
            this.comboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox.Location = new System.Drawing.Point(18, 0);
            this.comboBox.Name = "comboBox";
            this.comboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBox.Size = new System.Drawing.Size(77, 20);
            this.comboBox.TabIndex = 3;
            // 
            // checkBox
            // 
            this.checkBox.Location = new System.Drawing.Point(-1, 0);
            this.checkBox.Name = "checkBox";
            this.checkBox.Properties.Caption = "";
            this.checkBox.Size = new System.Drawing.Size(19, 19);
            this.checkBox.TabIndex = 2;
            this.checkBox.EditValueChanged += new System.EventHandler(this.OnCheckValueChanged);
            // 
            // ComboWithCheckEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox);
            this.Controls.Add(this.checkBox);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MinOrMaxValueEdit";
            this.Size = new System.Drawing.Size(95, 20);
            ((System.ComponentModel.ISupportInitialize)(this.comboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.ComboBoxEdit comboBox;
        private DevExpress.XtraEditors.CheckEdit checkBox;
    }
}
