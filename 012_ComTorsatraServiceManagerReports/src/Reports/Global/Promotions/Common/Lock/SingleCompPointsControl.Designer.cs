namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock {
    partial class SingleCompPointsControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent() {
            this.compPointsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.releaseWholeBonusLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.earnCompPointsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.compPointsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.earnCompPointsCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // compPointsTextEdit
            // 
            this.compPointsTextEdit.Location = new System.Drawing.Point(52, 0);
            this.compPointsTextEdit.Name = "compPointsTextEdit";
            this.compPointsTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.compPointsTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.compPointsTextEdit.Size = new System.Drawing.Size(60, 20);
            this.compPointsTextEdit.TabIndex = 1;
            // 
            // releaseWholeBonusLabelControl
            // 
            this.releaseWholeBonusLabelControl.Location = new System.Drawing.Point(118, 3);
            this.releaseWholeBonusLabelControl.Name = "releaseWholeBonusLabelControl";
            this.releaseWholeBonusLabelControl.Size = new System.Drawing.Size(96, 13);
            this.releaseWholeBonusLabelControl.TabIndex = 2;
            this.releaseWholeBonusLabelControl.Text = "CP to unlock bonus";
            // 
            // earnCompPointsCheckEdit
            // 
            this.earnCompPointsCheckEdit.EditValue = true;
            this.earnCompPointsCheckEdit.Location = new System.Drawing.Point(0, 0);
            this.earnCompPointsCheckEdit.Name = "earnCompPointsCheckEdit";
            this.earnCompPointsCheckEdit.Properties.Caption = "Earn";
            this.earnCompPointsCheckEdit.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            this.earnCompPointsCheckEdit.Properties.ReadOnly = true;
            this.earnCompPointsCheckEdit.Size = new System.Drawing.Size(47, 19);
            this.earnCompPointsCheckEdit.TabIndex = 0;
            // 
            // SingleCompPointsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.compPointsTextEdit);
            this.Controls.Add(this.releaseWholeBonusLabelControl);
            this.Controls.Add(this.earnCompPointsCheckEdit);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LevelCompPointsControl";
            this.Size = new System.Drawing.Size(251, 20);
            ((System.ComponentModel.ISupportInitialize)(this.compPointsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.earnCompPointsCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.TextEdit compPointsTextEdit;
        private DevExpress.XtraEditors.LabelControl releaseWholeBonusLabelControl;
        private DevExpress.XtraEditors.CheckEdit earnCompPointsCheckEdit;
    }
}
