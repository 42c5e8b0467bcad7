using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Common.Info;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    internal partial class CaptchaHistoryForm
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
            this.captchaInfoControl = new CaptchaInfoControl();
            this.askCaptchaSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.initiatorLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.eventsMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.resultLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this.listBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.timer = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)this.groupControl).BeginInit();
            this.groupControl.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventsMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl)).BeginInit();
            this.SuspendLayout();
            // 
            // captchaInfoControl
            // 
            this.captchaInfoControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.captchaInfoControl.Location = new System.Drawing.Point(12, 12);
            this.captchaInfoControl.Name = "captchaInfoControl";
            this.captchaInfoControl.Size = new System.Drawing.Size(580, 76);
            this.captchaInfoControl.TabIndex = 0;
            // 
            // askCaptchaSimpleButton
            // 
            this.askCaptchaSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.askCaptchaSimpleButton.Location = new System.Drawing.Point(12, 350);
            this.askCaptchaSimpleButton.Name = "askCaptchaSimpleButton";
            this.askCaptchaSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.askCaptchaSimpleButton.TabIndex = 1;
            this.askCaptchaSimpleButton.Text = "Ask CAPTCHA";
            this.askCaptchaSimpleButton.Visible = false;
            this.askCaptchaSimpleButton.Click += new System.EventHandler(this.askCaptchaSimpleButton_Click);
            // 
            // closeSimpleButton
            // 
            this.closeSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeSimpleButton.Location = new System.Drawing.Point(517, 350);
            this.closeSimpleButton.Name = "closeSimpleButton";
            this.closeSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.closeSimpleButton.TabIndex = 2;
            this.closeSimpleButton.Text = "Close";
            this.closeSimpleButton.Click += new System.EventHandler(this.closeSimpleButton_Click);
            // 
            // groupControl
            // 
            this.groupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl.Controls.Add(this.tableLayoutPanel);
            this.groupControl.Controls.Add(this.listBoxControl);
            this.groupControl.Location = new System.Drawing.Point(12, 94);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new System.Drawing.Size(580, 250);
            this.groupControl.TabIndex = 3;
            this.groupControl.Text = "History for session";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.initiatorLabelControl, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.eventsMemoEdit, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.resultLabelControl, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.progressBarControl, 0, 2);
            this.tableLayoutPanel.Location = new System.Drawing.Point(187, 23);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(388, 222);
            this.tableLayoutPanel.TabIndex = 4;
            // 
            // initiatorLabelControl
            // 
            this.initiatorLabelControl.AllowHtmlString = true;
            this.initiatorLabelControl.Location = new System.Drawing.Point(3, 3);
            this.initiatorLabelControl.Name = "initiatorLabelControl";
            this.initiatorLabelControl.Size = new System.Drawing.Size(42, 13);
            this.initiatorLabelControl.TabIndex = 1;
            this.initiatorLabelControl.Text = "Initiator:";
            // 
            // eventsMemoEdit
            // 
            this.eventsMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eventsMemoEdit.Location = new System.Drawing.Point(3, 65);
            this.eventsMemoEdit.Name = "eventsMemoEdit";
            this.eventsMemoEdit.Properties.ReadOnly = true;
            this.eventsMemoEdit.Size = new System.Drawing.Size(382, 154);
            this.eventsMemoEdit.TabIndex = 3;
            // 
            // resultLabelControl
            // 
            this.resultLabelControl.AllowHtmlString = true;
            this.resultLabelControl.Location = new System.Drawing.Point(3, 22);
            this.resultLabelControl.Name = "resultLabelControl";
            this.resultLabelControl.Size = new System.Drawing.Size(23, 13);
            this.resultLabelControl.TabIndex = 2;
            this.resultLabelControl.Text = "Q/A:";
            // 
            // progressBarControl
            // 
            this.progressBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarControl.Location = new System.Drawing.Point(3, 41);
            this.progressBarControl.Name = "progressBarControl";
            this.progressBarControl.Size = new System.Drawing.Size(382, 18);
            this.progressBarControl.TabIndex = 4;
            // 
            // listBoxControl
            // 
            this.listBoxControl.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.False;
            this.listBoxControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxControl.Location = new System.Drawing.Point(5, 23);
            this.listBoxControl.Name = "listBoxControl";
            this.listBoxControl.Size = new System.Drawing.Size(176, 222);
            this.listBoxControl.TabIndex = 0;
            this.listBoxControl.SelectedValueChanged += new System.EventHandler(this.listBoxControl_SelectedValueChanged);
            this.listBoxControl.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.listBoxControl_CustomItemDisplayText);
            // 
            // timer
            // 
            this.timer.Interval = 5000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // CaptchaHistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 385);
            this.Controls.Add(this.groupControl);
            this.Controls.Add(this.closeSimpleButton);
            this.Controls.Add(this.askCaptchaSimpleButton);
            this.Controls.Add(this.captchaInfoControl);
            this.Name = "CaptchaHistoryForm";
            this.Text = "CaptchaHistoryForm";
            this.Load += new System.EventHandler(this.CaptchaHistoryForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventsMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CaptchaInfoControl captchaInfoControl;
        private DevExpress.XtraEditors.SimpleButton askCaptchaSimpleButton;
        private DevExpress.XtraEditors.SimpleButton closeSimpleButton;
        private DevExpress.XtraEditors.GroupControl groupControl;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl;
        private DevExpress.XtraEditors.LabelControl initiatorLabelControl;
        private DevExpress.XtraEditors.LabelControl resultLabelControl;
        private DevExpress.XtraEditors.MemoEdit eventsMemoEdit;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
    }
}
