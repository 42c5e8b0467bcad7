using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.Common
{
    partial class ManualReferringWithPercentsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && bean != null)
            {
                bean.OnCampaignsUpdated -= OnCampaignsUpdated;
                bean.OnReferralUpdated -= OnReferralUpdated;
                bean.OnAgentPercentsUpdated -= OnAgentPercentsUpdated;
                bean.OnReferFinished -= OnReferFinished;
                bean.OnErrorOccured -= OnErrorOccured;
            }

            if (disposing && components != null)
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
            this.campaignCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.campaignLabel = new DevExpress.XtraEditors.LabelControl();
            this.userLoginLabel = new DevExpress.XtraEditors.LabelControl();
            this.referButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.referrerLabel = new DevExpress.XtraEditors.LabelControl();
            this.groupControl = new DevExpress.XtraEditors.GroupControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.revenueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parameterGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.referrerGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.referralGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.referrerLabelText = new DevExpress.XtraEditors.LabelControl();
            this.userPopupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.errorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this.campaignCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPopupContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // campaignCombo
            // 
            this.campaignCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.campaignCombo.Location = new System.Drawing.Point(79, 37);
            this.campaignCombo.Name = "campaignCombo";
            this.campaignCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.campaignCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.campaignCombo.Size = new System.Drawing.Size(435, 20);
            this.campaignCombo.TabIndex = 1;
            // 
            // campaignLabel
            // 
            this.campaignLabel.Location = new System.Drawing.Point(14, 40);
            this.campaignLabel.Name = "campaignLabel";
            this.campaignLabel.Size = new System.Drawing.Size(51, 13);
            this.campaignLabel.TabIndex = 0;
            this.campaignLabel.Text = "Campaign:";
            // 
            // userLoginLabel
            // 
            this.userLoginLabel.Location = new System.Drawing.Point(14, 66);
            this.userLoginLabel.Name = "userLoginLabel";
            this.userLoginLabel.Size = new System.Drawing.Size(59, 13);
            this.userLoginLabel.TabIndex = 2;
            this.userLoginLabel.Text = "Player login:";
            // 
            // referButton
            // 
            this.referButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.referButton.Enabled = false;
            this.referButton.Location = new System.Drawing.Point(359, 283);
            this.referButton.Name = "referButton";
            this.referButton.Size = new System.Drawing.Size(75, 23);
            this.referButton.TabIndex = 8;
            this.referButton.Text = "Refer";
            this.referButton.Click += new System.EventHandler(this.referButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(440, 283);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // referrerLabel
            // 
            this.referrerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.referrerLabel.Location = new System.Drawing.Point(79, 17);
            this.referrerLabel.Name = "referrerLabel";
            this.referrerLabel.Size = new System.Drawing.Size(431, 13);
            this.referrerLabel.TabIndex = 5;
            this.referrerLabel.Text = "referrerLabel";
            // 
            // groupControl
            // 
            this.groupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl.Controls.Add(this.gridControl);
            this.groupControl.Location = new System.Drawing.Point(14, 89);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new System.Drawing.Size(500, 184);
            this.groupControl.TabIndex = 7;
            this.groupControl.Text = "Revenue Percents";
            // 
            // gridControl
            // 
            this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(2, 20);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(496, 162);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.revenueGridColumn,
            this.parameterGridColumn,
            this.referrerGridColumn,
            this.referralGridColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            // 
            // revenueGridColumn
            // 
            this.revenueGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.revenueGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.revenueGridColumn.Caption = "Revenue From";
            this.revenueGridColumn.Name = "revenueGridColumn";
            this.revenueGridColumn.OptionsColumn.AllowEdit = false;
            this.revenueGridColumn.OptionsColumn.ReadOnly = true;
            this.revenueGridColumn.Visible = true;
            this.revenueGridColumn.VisibleIndex = 0;
            // 
            // parameterGridColumn
            // 
            this.parameterGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.parameterGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.parameterGridColumn.Caption = "Parameter";
            this.parameterGridColumn.Name = "parameterGridColumn";
            this.parameterGridColumn.OptionsColumn.AllowEdit = false;
            this.parameterGridColumn.OptionsColumn.ReadOnly = true;
            this.parameterGridColumn.Visible = true;
            this.parameterGridColumn.VisibleIndex = 1;
            // 
            // referrerGridColumn
            // 
            this.referrerGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.referrerGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.referrerGridColumn.Caption = "Referrer Percent";
            this.referrerGridColumn.Name = "referrerGridColumn";
            this.referrerGridColumn.OptionsColumn.AllowEdit = false;
            this.referrerGridColumn.OptionsColumn.ReadOnly = true;
            this.referrerGridColumn.Visible = true;
            this.referrerGridColumn.VisibleIndex = 2;
            // 
            // referralGridColumn
            // 
            this.referralGridColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.referralGridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.referralGridColumn.Caption = "Referral Percent";
            this.referralGridColumn.Name = "referralGridColumn";
            this.referralGridColumn.OptionsColumn.AllowEdit = false;
            this.referralGridColumn.OptionsColumn.ReadOnly = true;
            this.referralGridColumn.Visible = true;
            this.referralGridColumn.VisibleIndex = 3;
            // 
            // referrerLabelText
            // 
            this.referrerLabelText.Location = new System.Drawing.Point(14, 17);
            this.referrerLabelText.Name = "referrerLabelText";
            this.referrerLabelText.Size = new System.Drawing.Size(45, 13);
            this.referrerLabelText.TabIndex = 10;
            this.referrerLabelText.Text = "Referrer:";
            // 
            // userPopupContainerEdit
            // 
            this.userPopupContainerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userPopupContainerEdit.Location = new System.Drawing.Point(79, 63);
            this.userPopupContainerEdit.Name = "userPopupContainerEdit";
            this.userPopupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.userPopupContainerEdit.Size = new System.Drawing.Size(435, 20);
            this.userPopupContainerEdit.TabIndex = 11;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ManualReferringWithPercentsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 318);
            this.Controls.Add(this.userPopupContainerEdit);
            this.Controls.Add(this.referrerLabelText);
            this.Controls.Add(this.groupControl);
            this.Controls.Add(this.referrerLabel);
            this.Controls.Add(this.referButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.userLoginLabel);
            this.Controls.Add(this.campaignLabel);
            this.Controls.Add(this.campaignCombo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualReferringWithPercentsForm";
            this.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ShowIcon = false;
            this.Text = "ManualReferringWithPercentsForm";
            this.Load += new System.EventHandler(this.ManualReferringWithPercentsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.campaignCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPopupContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private ComboBoxEdit campaignCombo;
        private LabelControl campaignLabel;
        private LabelControl userLoginLabel;
        protected SimpleButton referButton;
        protected SimpleButton cancelButton;
        private LabelControl referrerLabel;
        private GroupControl groupControl;
        private LabelControl referrerLabelText;
        private PopupContainerEdit userPopupContainerEdit;
        private GridControl gridControl;
        private GridView gridView;
        private GridColumn revenueGridColumn;
        private GridColumn parameterGridColumn;
        private GridColumn referrerGridColumn;
        private GridColumn referralGridColumn;
        private DXErrorProvider errorProvider;
    }
}
