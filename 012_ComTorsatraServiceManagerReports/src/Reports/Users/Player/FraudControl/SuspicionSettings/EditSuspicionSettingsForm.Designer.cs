using System.Windows.Forms;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.SuspicionSettings
{
    partial class EditSuspicionSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        private SimpleButton cancelButton;
        private SimpleButton saveButton;
        private GroupControl layoutPanelControl;
        private LabelControl helpLabelControl;
        private CheckEdit checkUserPresInBlackList;
        private CheckEdit checkMaxRatio;
        private LabelControl lockUserFailedLabelControl;
        private LabelControl labelControl1;
        private SpinEdit payoutsBetsEdit;
        private PanelControl suspicionPlayerBetPayoutAllowedPanelControl;
        private PanelControl blackListPanelControl;
        private TableLayoutPanel tableLayoutPanel;

        /// <summary>
        ///     Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">
        ///     истинно, если управляемый ресурс должен быть удален; иначе ложно.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Требуемый метод для поддержки конструктора — не изменяйте 
        ///     содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            cancelButton = new SimpleButton();
            saveButton = new SimpleButton();
            layoutPanelControl = new GroupControl();
            tableLayoutPanel = new TableLayoutPanel();
            blackListPanelControl = new PanelControl();
            lockUserFailedLabelControl = new LabelControl();
            checkUserPresInBlackList = new CheckEdit();
            suspicionPlayerBetPayoutAllowedPanelControl = new PanelControl();
            payoutsBetsEdit = new SpinEdit();
            labelControl1 = new LabelControl();
            checkMaxRatio = new CheckEdit();
            helpLabelControl = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)layoutPanelControl).BeginInit();
            layoutPanelControl.SuspendLayout();
            tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)blackListPanelControl).BeginInit();
            blackListPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkUserPresInBlackList.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)suspicionPlayerBetPayoutAllowedPanelControl).BeginInit();
            suspicionPlayerBetPayoutAllowedPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)payoutsBetsEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkMaxRatio.Properties).BeginInit();
            SuspendLayout();
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(324, 144);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Cancel";
            cancelButton.Click += cancelButton_Click;
            // 
            // saveButton
            // 
            saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            saveButton.Location = new System.Drawing.Point(242, 144);
            saveButton.Name = "saveButton";
            saveButton.Size = new System.Drawing.Size(75, 23);
            saveButton.TabIndex = 1;
            saveButton.Text = "Save";
            saveButton.Click += saveButton_Click;
            // 
            // layoutPanelControl
            // 
            layoutPanelControl.AccessibleDescription = "";
            layoutPanelControl.AccessibleName = "";
            layoutPanelControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            layoutPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            layoutPanelControl.CaptionImageLocation = DevExpress.Utils.GroupElementLocation.BeforeText;
            layoutPanelControl.Controls.Add(tableLayoutPanel);
            layoutPanelControl.Controls.Add(helpLabelControl);
            layoutPanelControl.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.BeforeText;
            layoutPanelControl.Location = new System.Drawing.Point(9, 9);
            layoutPanelControl.Margin = new Padding(0);
            layoutPanelControl.Name = "layoutPanelControl";
            layoutPanelControl.Size = new System.Drawing.Size(390, 124);
            layoutPanelControl.TabIndex = 0;
            layoutPanelControl.Text = "Settings";
            layoutPanelControl.UseDisabledStatePainter = false;
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(blackListPanelControl, 0, 0);
            tableLayoutPanel.Controls.Add(suspicionPlayerBetPayoutAllowedPanelControl, 0, 1);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new System.Drawing.Point(2, 20);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.Size = new System.Drawing.Size(386, 102);
            tableLayoutPanel.TabIndex = 3;
            // 
            // blackListPanelControl
            // 
            blackListPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            blackListPanelControl.Controls.Add(lockUserFailedLabelControl);
            blackListPanelControl.Controls.Add(checkUserPresInBlackList);
            blackListPanelControl.Location = new System.Drawing.Point(0, 0);
            blackListPanelControl.Margin = new Padding(0);
            blackListPanelControl.Name = "blackListPanelControl";
            blackListPanelControl.Size = new System.Drawing.Size(386, 49);
            blackListPanelControl.TabIndex = 0;
            // 
            // lockUserFailedLabelControl
            // 
            lockUserFailedLabelControl.Appearance.ForeColor = System.Drawing.Color.Gray;
            lockUserFailedLabelControl.Appearance.Options.UseForeColor = true;
            lockUserFailedLabelControl.Enabled = false;
            lockUserFailedLabelControl.Location = new System.Drawing.Point(24, 29);
            lockUserFailedLabelControl.Name = "lockUserFailedLabelControl";
            lockUserFailedLabelControl.Size = new System.Drawing.Size(355, 13);
            lockUserFailedLabelControl.TabIndex = 1;
            lockUserFailedLabelControl.Text = "Player will be marked as suspicious if his personal information is in black list";
            // 
            // checkUserPresInBlackList
            // 
            checkUserPresInBlackList.Location = new System.Drawing.Point(5, 5);
            checkUserPresInBlackList.Name = "checkUserPresInBlackList";
            checkUserPresInBlackList.Properties.Caption = "Mark as suspicious if player is in Black List";
            checkUserPresInBlackList.Size = new System.Drawing.Size(218, 19);
            checkUserPresInBlackList.TabIndex = 0;
            // 
            // suspicionPlayerBetPayoutAllowedPanelControl
            // 
            suspicionPlayerBetPayoutAllowedPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            suspicionPlayerBetPayoutAllowedPanelControl.Controls.Add(payoutsBetsEdit);
            suspicionPlayerBetPayoutAllowedPanelControl.Controls.Add(labelControl1);
            suspicionPlayerBetPayoutAllowedPanelControl.Controls.Add(checkMaxRatio);
            suspicionPlayerBetPayoutAllowedPanelControl.Location = new System.Drawing.Point(0, 49);
            suspicionPlayerBetPayoutAllowedPanelControl.Margin = new Padding(0);
            suspicionPlayerBetPayoutAllowedPanelControl.Name = "suspicionPlayerBetPayoutAllowedPanelControl";
            suspicionPlayerBetPayoutAllowedPanelControl.Size = new System.Drawing.Size(386, 52);
            suspicionPlayerBetPayoutAllowedPanelControl.TabIndex = 1;
            // 
            // payoutsBetsEdit
            // 
            payoutsBetsEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            payoutsBetsEdit.Enabled = false;
            payoutsBetsEdit.Location = new System.Drawing.Point(253, 6);
            payoutsBetsEdit.Name = "payoutsBetsEdit";
            payoutsBetsEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            payoutsBetsEdit.Properties.DisplayFormat.FormatString = "f0";
            payoutsBetsEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            payoutsBetsEdit.Properties.EditFormat.FormatString = "f0";
            payoutsBetsEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            payoutsBetsEdit.Properties.IsFloatValue = false;
            payoutsBetsEdit.Properties.Mask.BeepOnError = true;
            payoutsBetsEdit.Properties.Mask.EditMask = "f0";
            payoutsBetsEdit.Properties.Mask.IgnoreMaskBlank = false;
            payoutsBetsEdit.Properties.Mask.ShowPlaceHolders = false;
            payoutsBetsEdit.Properties.MaxLength = 2;
            payoutsBetsEdit.Properties.MaxValue = new decimal(new int[] { 99, 0, 0, 0 });
            payoutsBetsEdit.Size = new System.Drawing.Size(40, 20);
            payoutsBetsEdit.TabIndex = 1;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.ForeColor = System.Drawing.Color.Gray;
            labelControl1.Appearance.Options.UseForeColor = true;
            labelControl1.Enabled = false;
            labelControl1.Location = new System.Drawing.Point(23, 31);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(271, 13);
            labelControl1.TabIndex = 2;
            labelControl1.Text = "Value 'payouts/bets' is calculated for all lifetime of player";
            // 
            // checkMaxRatio
            // 
            checkMaxRatio.Location = new System.Drawing.Point(5, 5);
            checkMaxRatio.Name = "checkMaxRatio";
            checkMaxRatio.Properties.Caption = "Mark as suspicious if 'payouts/bets' more than ";
            checkMaxRatio.Size = new System.Drawing.Size(243, 19);
            checkMaxRatio.TabIndex = 0;
            checkMaxRatio.CheckedChanged += checkMaxRatio_CheckedChanged;
            // 
            // helpLabelControl
            // 
            helpLabelControl.Appearance.Image = Resources.knowledgebasearticle;
            helpLabelControl.Appearance.Options.UseImage = true;
            helpLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            helpLabelControl.Cursor = Cursors.Hand;
            helpLabelControl.Location = new System.Drawing.Point(53, 1);
            helpLabelControl.Name = "helpLabelControl";
            helpLabelControl.Size = new System.Drawing.Size(19, 19);
            helpLabelControl.TabIndex = 0;
            helpLabelControl.Click += helpLabelControl_Click;
            // 
            // EditSuspicionSettingsForm
            // 
            AcceptButton = saveButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(411, 177);
            Controls.Add(layoutPanelControl);
            Controls.Add(saveButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "EditSuspicionSettingsForm";
            ShowIcon = false;
            Text = "Edit suspicion settings";
            ((System.ComponentModel.ISupportInitialize)layoutPanelControl).EndInit();
            layoutPanelControl.ResumeLayout(false);
            tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)blackListPanelControl).EndInit();
            blackListPanelControl.ResumeLayout(false);
            blackListPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)checkUserPresInBlackList.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)suspicionPlayerBetPayoutAllowedPanelControl).EndInit();
            suspicionPlayerBetPayoutAllowedPanelControl.ResumeLayout(false);
            suspicionPlayerBetPayoutAllowedPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)payoutsBetsEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkMaxRatio.Properties).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
