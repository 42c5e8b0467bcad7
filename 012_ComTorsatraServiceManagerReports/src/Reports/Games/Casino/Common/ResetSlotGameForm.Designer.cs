namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common
{
    partial class ResetSlotGameForm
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
            this.resetOptonsRG = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.resetOptonsRG.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // warningLabel
            // 
            this.warningLabel.Appearance.Options.UseTextOptions = true;
            this.warningLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.warningLabel.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.warningLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.warningLabel.Size = new System.Drawing.Size(368, 43);
            // 
            // resetBtn
            // 
            this.resetBtn.Location = new System.Drawing.Point(106, 138);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(211, 138);
            // 
            // resetOptonsRG
            // 
            this.resetOptonsRG.Location = new System.Drawing.Point(12, 59);
            this.resetOptonsRG.Name = "resetOptonsRG";
            this.resetOptonsRG.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.resetOptonsRG.Properties.Appearance.Options.UseBackColor = true;
            this.resetOptonsRG.Properties.Appearance.Options.UseTextOptions = true;
            this.resetOptonsRG.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.resetOptonsRG.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.resetOptonsRG.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.resetOptonsRG.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.resetOptonsRG.Size = new System.Drawing.Size(368, 62);
            this.resetOptonsRG.TabIndex = 3;
            // 
            // ResetSlotGameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 176);
            this.Controls.Add(this.resetOptonsRG);
            this.Name = "ResetSlotGameForm";
            this.Text = "ResetSlotGameForm";
            this.Controls.SetChildIndex(this.warningLabel, 0);
            this.Controls.SetChildIndex(this.resetBtn, 0);
            this.Controls.SetChildIndex(this.cancelBtn, 0);
            this.Controls.SetChildIndex(this.resetOptonsRG, 0);
            ((System.ComponentModel.ISupportInitialize)(this.resetOptonsRG.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.RadioGroup resetOptonsRG;
    }
}
