namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList {
    partial class MailingApplyFilterForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl questionLabelControl;
        private DevExpress.XtraEditors.SimpleButton sendSimpleButton;
        private DevExpress.XtraEditors.SimpleButton viewSimpleButton;
        private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.questionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.sendSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.viewSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // questionLabelControl
            // 
            this.questionLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.questionLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.questionLabelControl.Location = new System.Drawing.Point(12, 12);
            this.questionLabelControl.Name = "questionLabelControl";
            this.questionLabelControl.Size = new System.Drawing.Size(230, 26);
            this.questionLabelControl.TabIndex = 0;
            this.questionLabelControl.Text = "Would you like to send Email notifications right now or view mailing list?";
            // 
            // sendSimpleButton
            // 
            this.sendSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sendSimpleButton.Location = new System.Drawing.Point(96, 52);
            this.sendSimpleButton.Name = "sendSimpleButton";
            this.sendSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.sendSimpleButton.TabIndex = 2;
            this.sendSimpleButton.Text = "&Send";
            this.sendSimpleButton.Click += new System.EventHandler(this.sendSimpleButton_Click);
            // 
            // viewSimpleButton
            // 
            this.viewSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.viewSimpleButton.Location = new System.Drawing.Point(12, 52);
            this.viewSimpleButton.Name = "viewSimpleButton";
            this.viewSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.viewSimpleButton.TabIndex = 1;
            this.viewSimpleButton.Text = "&View";
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelSimpleButton.Location = new System.Drawing.Point(179, 52);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.cancelSimpleButton.TabIndex = 3;
            this.cancelSimpleButton.Text = "&Cancel";
            // 
            // MailingApplyFilterForm
            // 
            this.AcceptButton = this.viewSimpleButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(266, 84);
            this.Controls.Add(this.cancelSimpleButton);
            this.Controls.Add(this.viewSimpleButton);
            this.Controls.Add(this.sendSimpleButton);
            this.Controls.Add(this.questionLabelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MailingApplyFilterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filter applying";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
