using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    partial class SendChatMessageForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private SimpleButton sendButton;
        private SimpleButton cancelButton;
        private MemoEdit memoEdit;
        private LabelControl infoLabelControl;
        private CheckEdit specificTableCheckEdit;
        private PanelControl tablesPanelControl;
        private TableLayoutPanel tableLayoutPanel;
        private PopupContainerEdit tablesPopupContainerEdit;
        private DXValidationProvider validationProvider;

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
            this.sendButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.infoLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.tablesPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.tablesPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.specificTableCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.validationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablesPanelControl)).BeginInit();
            this.tablesPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablesPopupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.specificTableCheckEdit.Properties)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // sendButton
            // 
            this.sendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sendButton.Location = new System.Drawing.Point(216, 176);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(75, 23);
            this.sendButton.TabIndex = 0;
            this.sendButton.Text = "Send";
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(297, 176);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // memoEdit
            // 
            this.memoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit.Location = new System.Drawing.Point(3, 52);
            this.memoEdit.Name = "memoEdit";
            this.memoEdit.Size = new System.Drawing.Size(354, 103);
            this.memoEdit.TabIndex = 2;
            // 
            // infoLabelControl
            // 
            this.infoLabelControl.AllowHtmlString = true;
            this.infoLabelControl.Location = new System.Drawing.Point(3, 3);
            this.infoLabelControl.Name = "infoLabelControl";
            this.infoLabelControl.Size = new System.Drawing.Size(109, 13);
            this.infoLabelControl.TabIndex = 3;
            this.infoLabelControl.Text = "Send message to table";
            // 
            // tablesPanelControl
            // 
            this.tablesPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tablesPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tablesPanelControl.Controls.Add(this.tablesPopupContainerEdit);
            this.tablesPanelControl.Controls.Add(this.specificTableCheckEdit);
            this.tablesPanelControl.Location = new System.Drawing.Point(0, 19);
            this.tablesPanelControl.Margin = new System.Windows.Forms.Padding(0);
            this.tablesPanelControl.Name = "tablesPanelControl";
            this.tablesPanelControl.Size = new System.Drawing.Size(360, 30);
            this.tablesPanelControl.TabIndex = 5;
            // 
            // tablesPopupContainerEdit
            // 
            this.tablesPopupContainerEdit.Location = new System.Drawing.Point(94, 5);
            this.tablesPopupContainerEdit.Name = "tablesPopupContainerEdit";
            this.tablesPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tablesPopupContainerEdit.Size = new System.Drawing.Size(263, 20);
            this.tablesPopupContainerEdit.TabIndex = 1;
            // 
            // specificTableCheckEdit
            // 
            this.specificTableCheckEdit.Location = new System.Drawing.Point(3, 6);
            this.specificTableCheckEdit.Name = "specificTableCheckEdit";
            this.specificTableCheckEdit.Properties.AutoWidth = true;
            this.specificTableCheckEdit.Properties.Caption = "Specific table";
            this.specificTableCheckEdit.Size = new System.Drawing.Size(85, 19);
            this.specificTableCheckEdit.TabIndex = 0;
            this.specificTableCheckEdit.CheckedChanged += new System.EventHandler(this.specificTablesCheckEdit_CheckedChanged);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.memoEdit, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.tablesPanelControl, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.infoLabelControl, 0, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(360, 158);
            this.tableLayoutPanel.TabIndex = 5;
            // 
            // SendChatMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 211);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.sendButton);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "SendChatMessageForm";
            this.ShowIcon = false;
            this.Text = "Send message to chat";
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablesPanelControl)).EndInit();
            this.tablesPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablesPopupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.specificTableCheckEdit.Properties)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
