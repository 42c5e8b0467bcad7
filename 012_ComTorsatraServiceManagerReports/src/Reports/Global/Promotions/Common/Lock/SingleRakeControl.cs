/*
 * Edits the rake part of a promo bonus lock, which is a currency amount and a wallet whose
 * currency the rake is converted to. Init keeps the rewards bean and fills the wallet combo.
 * SetBonusSettings copies RpRate and RpWallet from PromoBonusLockSettings into the editors, and
 * Save writes them back. Picking a wallet rewrites both labels with that wallet's currency code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports;
using Com.Torsatra.ServiceManager.TransportLayer;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock
{
	internal class SingleRakeControl : LockControl
	{
		private readonly string releaseWholeBonusText;
		private PromoRewardsBean promoRewardsBean;

		/// <summary>
		/// releaseWholeBonusText is the caption shown after the editors, for example "rake to
		/// unlock bonus" as passed by OfflinePrizeBonusSettingControl.
		/// </summary>
		public SingleRakeControl(string releaseWholeBonusText)
		{
			InitializeComponent();

			this.releaseWholeBonusText = releaseWholeBonusText;

			// The rake box gets a currency mask first and is then handed to the base class's
			// InitEdit.
			UIComponents.BaseUIC.DevExpressControlHelper.SetTextEditMask(rakeTextEdit, Base.LocalValidityMasks.Currency, true, true);
			InitEdit(rakeTextEdit);
		}

		private decimal? Rake
		{
			get { return (decimal?)rakeTextEdit.EditValue; }
			set { rakeTextEdit.EditValue = value; }
		}

		protected BLBaseGUID WalletId
		{
			get { return ComboHelper.GetSelectedKey<BLBaseGUID>(walletComboBoxEdit); }
			set { ComboHelper.SelectItemByKey(value, walletComboBoxEdit); }
		}

		public override void SetValidationProvider(DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider)
		{
			base.SetValidationProvider(validationProvider);
			// The rake box gets a required-value rule on top of whatever rules the base class
			// registers.
			validationProvider.SetValidationRule(rakeTextEdit, new UIComponents.BaseUIC.ValidationRules.RequiredNullValidationRule());
		}

		public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
		{
			base.Init(promoRewardsBean, bean);

			this.promoRewardsBean = promoRewardsBean;

			ComboHelper.AddComboDictionaryItems(promoRewardsBean.WalletCurrencyCode, promoRewardsBean.DefaultWalletId, walletComboBoxEdit);
			// The combo is filled whether or not it is visible, so a wallet key can still be read
			// or set when the multi-wallet feature is off.
			walletComboBoxEdit.Visible = promoRewardsBean.MultiWalletsFeatureEnabled;
		}

		public override void SetBonusSettings()
		{
			Rake = PromoBonusLockSettings.RpRate;
			WalletId = PromoBonusLockSettings.RpWallet;
		}

		public override void Save()
		{
			PromoBonusLockSettings.RpRate = Rake;
			PromoBonusLockSettings.RpWallet = WalletId;
		}

		private void walletComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Needs Init to have run first, because it reads promoRewardsBean; the selected
			// WalletId is the key for the currency lookup.
			string walletCurrencyCode = promoRewardsBean.WalletCurrencyCode[WalletId];

			rakeLabelControl.Text = "All generated rake will be converted to " + walletCurrencyCode + " to calculate unlock progress";

			// With multi-wallet on, the visible combo already shows the currency, so the caption
			// stands alone; otherwise the code is put in front, giving for example "EUR rake to
			// unlock bonus".
			releaseWholeBonusLabelControl.Text = promoRewardsBean.MultiWalletsFeatureEnabled ? releaseWholeBonusText : walletCurrencyCode + " " + releaseWholeBonusText;
		}

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;

		#region Generated code

		private void InitializeComponent()
		{
			this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.generateRakeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.rakeTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.walletComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.releaseWholeBonusLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.rakeLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.flowLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.generateRakeCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rakeTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.walletComboBoxEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// flowLayoutPanel
			// 
			this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanel.Controls.Add(this.generateRakeCheckEdit);
			this.flowLayoutPanel.Controls.Add(this.rakeTextEdit);
			this.flowLayoutPanel.Controls.Add(this.walletComboBoxEdit);
			this.flowLayoutPanel.Controls.Add(this.releaseWholeBonusLabelControl);
			this.flowLayoutPanel.Location = new System.Drawing.Point(0, 19);
			this.flowLayoutPanel.Name = "flowLayoutPanel";
			this.flowLayoutPanel.Size = new System.Drawing.Size(356, 20);
			this.flowLayoutPanel.TabIndex = 0;
			// 
			// generateRakeCheckEdit
			// 
			this.generateRakeCheckEdit.EditValue = true;
			this.generateRakeCheckEdit.Location = new System.Drawing.Point(17, 0);
			this.generateRakeCheckEdit.Margin = new System.Windows.Forms.Padding(17, 0, 3, 0);
			this.generateRakeCheckEdit.Name = "generateRakeCheckEdit";
			this.generateRakeCheckEdit.Properties.AutoWidth = true;
			this.generateRakeCheckEdit.Properties.Caption = "Generate";
			this.generateRakeCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
			this.generateRakeCheckEdit.Properties.ReadOnly = true;
			this.generateRakeCheckEdit.Size = new System.Drawing.Size(68, 20);
			this.generateRakeCheckEdit.TabIndex = 1;
			// 
			// rakeTextEdit
			// 
			this.rakeTextEdit.Location = new System.Drawing.Point(91, 0);
			this.rakeTextEdit.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.rakeTextEdit.Name = "rakeTextEdit";
			this.rakeTextEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.rakeTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.rakeTextEdit.Size = new System.Drawing.Size(60, 20);
			this.rakeTextEdit.TabIndex = 2;
			// 
			// walletComboBoxEdit
			// 
			this.walletComboBoxEdit.Location = new System.Drawing.Point(157, 0);
			this.walletComboBoxEdit.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.walletComboBoxEdit.Name = "walletComboBoxEdit";
			this.walletComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.walletComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.walletComboBoxEdit.Size = new System.Drawing.Size(79, 20);
			this.walletComboBoxEdit.TabIndex = 4;
			this.walletComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.walletComboBoxEdit_SelectedIndexChanged);
			// 
			// releaseWholeBonusLabelControl
			// 
			this.releaseWholeBonusLabelControl.Location = new System.Drawing.Point(242, 3);
			this.releaseWholeBonusLabelControl.Name = "releaseWholeBonusLabelControl";
			this.releaseWholeBonusLabelControl.Size = new System.Drawing.Size(75, 13);
			this.releaseWholeBonusLabelControl.TabIndex = 3;
			this.releaseWholeBonusLabelControl.Text = "to unlock bonus";
			// 
			// rakeLabelControl
			// 
			this.rakeLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
			this.rakeLabelControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			this.rakeLabelControl.Appearance.Options.UseFont = true;
			this.rakeLabelControl.Appearance.Options.UseForeColor = true;
			this.rakeLabelControl.Location = new System.Drawing.Point(0, 0);
			this.rakeLabelControl.Name = "rakeLabelControl";
			this.rakeLabelControl.Size = new System.Drawing.Size(299, 11);
			this.rakeLabelControl.TabIndex = 19;
			this.rakeLabelControl.Text = "All generated rake will be converted to CUR to calculate unlock progress";
			// 
			// SingleRakeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.flowLayoutPanel);
			this.Controls.Add(this.rakeLabelControl);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "SingleRakeControl";
			this.Size = new System.Drawing.Size(356, 39);
			this.flowLayoutPanel.ResumeLayout(false);
			this.flowLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.generateRakeCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rakeTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.walletComboBoxEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
		private DevExpress.XtraEditors.CheckEdit generateRakeCheckEdit;
		private DevExpress.XtraEditors.TextEdit rakeTextEdit;
		private DevExpress.XtraEditors.LabelControl releaseWholeBonusLabelControl;
		private DevExpress.XtraEditors.ComboBoxEdit walletComboBoxEdit;
		private DevExpress.XtraEditors.LabelControl rakeLabelControl;
		#endregion

		#endregion
	}
}
