using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Helpers
{
    partial class InternalErrorForm : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponent()
        {
            messageField = new LabelControl();
            label2 = new LabelControl();
            groupBox1 = new GroupControl();
            clickHereField = new System.Windows.Forms.LinkLabel();
            label3 = new LabelControl();
            label4 = new LabelControl();
            dontSendBtn = new SimpleButton();
            sendBtn = new SimpleButton();
            saveLogsSimpleButton = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(groupBox1)).BeginInit();
            SuspendLayout();
            // 
            // messageField
            // 
            messageField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            messageField.Location = new System.Drawing.Point(8, 17);
            messageField.Name = "messageField";
            messageField.Size = new System.Drawing.Size(140, 13);
            messageField.TabIndex = 7;
            messageField.Text = "Internal error has happened.";
            // 
            // label2
            // 
            label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            label2.Appearance.Options.UseFont = true;
            label2.Location = new System.Drawing.Point(8, 60);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(158, 13);
            label2.TabIndex = 1;
            label2.Text = "Please tell us about this problem.";
            // 
            // groupBox1
            // 
            groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            groupBox1.Location = new System.Drawing.Point(0, 52);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(360, 3);
            groupBox1.TabIndex = 2;
            // 
            // clickHereField
            // 
            clickHereField.Location = new System.Drawing.Point(224, 112);
            clickHereField.Name = "clickHereField";
            clickHereField.Size = new System.Drawing.Size(56, 17);
            clickHereField.TabIndex = 0;
            clickHereField.TabStop = true;
            clickHereField.Text = "click here.";
            clickHereField.LinkClicked += clickHereField_LinkClicked;
            // 
            // label3
            // 
            label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            label3.Location = new System.Drawing.Point(8, 78);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(279, 13);
            label3.TabIndex = 4;
            label3.Text = "We have created an error report that you can send to us.";
            // 
            // label4
            // 
            label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            label4.Location = new System.Drawing.Point(8, 112);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(211, 13);
            label4.TabIndex = 5;
            label4.Text = "To see what data this error report contains,";
            // 
            // dontSendBtn
            // 
            dontSendBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            dontSendBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            dontSendBtn.Location = new System.Drawing.Point(272, 133);
            dontSendBtn.Name = "dontSendBtn";
            dontSendBtn.Size = new System.Drawing.Size(75, 25);
            dontSendBtn.TabIndex = 2;
            dontSendBtn.Text = "&Don\'t Send";
            // 
            // sendBtn
            // 
            sendBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            sendBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            sendBtn.Location = new System.Drawing.Point(152, 133);
            sendBtn.Name = "sendBtn";
            sendBtn.Size = new System.Drawing.Size(112, 25);
            sendBtn.TabIndex = 1;
            sendBtn.Text = "&Send Error Report";
            sendBtn.Click += sendBtn_Click;
            // 
            // saveLogsSimpleButton
            // 
            saveLogsSimpleButton.Location = new System.Drawing.Point(8, 133);
            saveLogsSimpleButton.Name = "saveLogsSimpleButton";
            saveLogsSimpleButton.Size = new System.Drawing.Size(75, 25);
            saveLogsSimpleButton.TabIndex = 9;
            saveLogsSimpleButton.Text = "Save Logs";
            saveLogsSimpleButton.Click += saveLogsSimpleButton_Click;
            // 
            // InternalErrorForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = dontSendBtn;
            ClientSize = new System.Drawing.Size(354, 168);
            ControlBox = false;
            Controls.Add(saveLogsSimpleButton);
            Controls.Add(sendBtn);
            Controls.Add(dontSendBtn);
            Controls.Add(groupBox1);
            Controls.Add(clickHereField);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(messageField);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InternalErrorForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = Com.Torsatra.ServiceManager.Helpers.InternalErrorForm.DEFAULT_CAPTION;
            ((System.ComponentModel.ISupportInitialize)(groupBox1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void saveLogsSimpleButton_Click(object sender, EventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() => this.SaveLogs());
        }

        private void SaveLogs()
        {
            var dlg = new SaveFileDialog
            {
                AddExtension = true,
                DefaultExt = "zip",
                Filter = @"Zip files (*.zip)|*.zip|All files (*.*)|*.*",
            };
            var date = DateTime.Now.ToString("G");
            date = "SM_Internal_Error_" + Utils.Files.ReplaceInvalidFileNameChars(date);
            dlg.FileName = date;
            if (dlg.ShowDialog() == DialogResult.Cancel) return;

            new LogsArchiver(dlg.FileName, messageBean.body).Save();
        }

        private DevExpress.XtraEditors.LabelControl messageField;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private System.Windows.Forms.LinkLabel clickHereField;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.SimpleButton dontSendBtn;
        private DevExpress.XtraEditors.SimpleButton sendBtn;
        private DevExpress.XtraEditors.SimpleButton saveLogsSimpleButton;
    }
}
