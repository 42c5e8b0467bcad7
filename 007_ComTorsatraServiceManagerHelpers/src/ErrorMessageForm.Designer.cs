using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Helpers
{
	partial class ErrorMessageForm : DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.BarManager barManager;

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			messageField = new MemoEdit();
			closeSimpleButton = new SimpleButton();
			copyErrorTextSimpleButton = new SimpleButton();
			sendReportSimpleButton = new SimpleButton();
			((System.ComponentModel.ISupportInitialize)(messageField.Properties)).BeginInit();
			SuspendLayout();
			// 
			// messageField
			// 
			messageField.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
							| System.Windows.Forms.AnchorStyles.Left) 
							| System.Windows.Forms.AnchorStyles.Right)));
			messageField.EditValue = "Error message";
			messageField.Location = new System.Drawing.Point(8, 9);
			messageField.Name = "messageField";
			messageField.Properties.ReadOnly = true;
			messageField.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			messageField.Properties.WordWrap = false;
			messageField.Size = new System.Drawing.Size(676, 516);
			messageField.TabIndex = 0;
			// 
			// closeSimpleButton
			// 
			closeSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
							| System.Windows.Forms.AnchorStyles.Right)));
			closeSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			closeSimpleButton.Location = new System.Drawing.Point(609, 534);
			closeSimpleButton.Name = "closeSimpleButton";
			closeSimpleButton.Size = new System.Drawing.Size(75, 23);
			closeSimpleButton.TabIndex = 3;
			closeSimpleButton.Text = "Close";
			// 
			// copyErrorTextSimpleButton
			// 
			copyErrorTextSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
							| System.Windows.Forms.AnchorStyles.Left)));
			copyErrorTextSimpleButton.Location = new System.Drawing.Point(8, 534);
			copyErrorTextSimpleButton.Name = "copyErrorTextSimpleButton";
			copyErrorTextSimpleButton.Size = new System.Drawing.Size(95, 23);
			copyErrorTextSimpleButton.TabIndex = 1;
			copyErrorTextSimpleButton.Text = "Copy error text";
			copyErrorTextSimpleButton.Click += copyErrorTextSimpleButton_Click;
			// 
			// sendReportSimpleButton
			// 
			sendReportSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
							| System.Windows.Forms.AnchorStyles.Left)));
			sendReportSimpleButton.Location = new System.Drawing.Point(109, 534);
			sendReportSimpleButton.Name = "sendReportSimpleButton";
			sendReportSimpleButton.Size = new System.Drawing.Size(75, 23);
			sendReportSimpleButton.TabIndex = 2;
			sendReportSimpleButton.Text = "Send report ";
			sendReportSimpleButton.Click += sendReportSimpleButton_Click;
			// 
			// ErrorMessageForm
			// 
			AcceptButton = closeSimpleButton;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(692, 566);
			Controls.Add(sendReportSimpleButton);
			Controls.Add(copyErrorTextSimpleButton);
			Controls.Add(closeSimpleButton);
			Controls.Add(messageField);
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(152, 164);
			Name = "ErrorMessageForm";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Error report";
			((System.ComponentModel.ISupportInitialize)(messageField.Properties)).EndInit();
			ResumeLayout(false);
		}
		#endregion

		private void sendReportSimpleButton_Click(object sender, System.EventArgs e)
		{
			new MailSender(this.message).SendMessage();
		}

		private void copyErrorTextSimpleButton_Click(object sender, System.EventArgs e)
		{
			messageField.SelectAll();
			messageField.Copy();
			messageField.DeselectAll();
		}
        private MemoEdit messageField;
        private SimpleButton closeSimpleButton;
        private SimpleButton copyErrorTextSimpleButton;
        private SimpleButton sendReportSimpleButton;
    }
}
