namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI
{
    partial class MinMaxFilterControl
    {
        private void InitializeComponent()
        {
            this.minMaxGroup = new DevExpress.XtraEditors.GroupControl();
            this.maxValueEdit = new ComboWithCheckEdit();
            this.maxLabel = new DevExpress.XtraEditors.LabelControl();
            this.minLabel = new DevExpress.XtraEditors.LabelControl();
            this.minValueEdit = new ComboWithCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.minMaxGroup)).BeginInit();
            this.minMaxGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // minMaxGroup
            // 
            this.minMaxGroup.Controls.Add(this.maxValueEdit);
            this.minMaxGroup.Controls.Add(this.maxLabel);
            this.minMaxGroup.Controls.Add(this.minLabel);
            this.minMaxGroup.Controls.Add(this.minValueEdit);
            this.minMaxGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.minMaxGroup.Location = new System.Drawing.Point(0, 0);
            this.minMaxGroup.Name = "minMaxGroup";
            this.minMaxGroup.Size = new System.Drawing.Size(160, 154);
            this.minMaxGroup.TabIndex = 0;
            this.minMaxGroup.Text = "Min Max";
            // 
            // maxValueEdit
            // 
            this.maxValueEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.maxValueEdit.Location = new System.Drawing.Point(32, 60);
            this.maxValueEdit.Margin = new System.Windows.Forms.Padding(0);
            this.maxValueEdit.Name = "maxValueEdit";
            this.maxValueEdit.Size = new System.Drawing.Size(123, 20);
            this.maxValueEdit.TabIndex = 5;
            // 
            // maxLabel
            // 
            this.maxLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.maxLabel.Location = new System.Drawing.Point(6, 61);
            this.maxLabel.Name = "maxLabel";
            this.maxLabel.Size = new System.Drawing.Size(24, 13);
            this.maxLabel.TabIndex = 4;
            this.maxLabel.Text = "Max:";
            // 
            // minLabel
            // 
            this.minLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.minLabel.Location = new System.Drawing.Point(6, 31);
            this.minLabel.Name = "minLabel";
            this.minLabel.Size = new System.Drawing.Size(20, 13);
            this.minLabel.TabIndex = 3;
            this.minLabel.Text = "Min:";
            // 
            // minValueEdit
            // 
            this.minValueEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.minValueEdit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.minValueEdit.Location = new System.Drawing.Point(32, 30);
            this.minValueEdit.Margin = new System.Windows.Forms.Padding(0);
            this.minValueEdit.Name = "minValueEdit";
            this.minValueEdit.Size = new System.Drawing.Size(123, 20);
            this.minValueEdit.TabIndex = 0;
            // 
            // MinMaxFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.minMaxGroup);
            this.Name = "MinMaxFilterControl";
            this.Size = new System.Drawing.Size(160, 154);
            ((System.ComponentModel.ISupportInitialize)(this.minMaxGroup)).EndInit();
            this.minMaxGroup.ResumeLayout(false);
            this.minMaxGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        protected DevExpress.XtraEditors.GroupControl minMaxGroup;
        protected ComboWithCheckEdit minValueEdit;
        protected DevExpress.XtraEditors.LabelControl maxLabel;
        protected DevExpress.XtraEditors.LabelControl minLabel;
        protected ComboWithCheckEdit maxValueEdit;
    }
}
