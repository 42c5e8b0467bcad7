/*
 * A dialog that lets a user adjust a remote game session's amounts and comment and then close the
 * session through the bean it wraps. On Load it copies the bean's values into spin editors and
 * labels, hides rows based on the casino and seamless-wallet flags, and shows the payout. Editing
 * Bet or Win writes both back to the bean, calls its PayoutChanged callback and redraws the
 * payout, which gates the save button. Save copies the remaining fields to the bean and closes
 * only when the bean's Save delegate reports success.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    internal class CloseRemoteGameSessionForm : BaseForm
    {
        /// <summary>
        /// Source and target of all values: Load reads it, the Bet/Win change handler and Save
        /// write to it.
        /// </summary>
        private readonly RemoteGameSessionBean bean;
        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup;
        private MemoEdit commentMemoEdit;
        private SpinEdit houseRevenueTextEdit;
        private SpinEdit winTextEdit;
        private SpinEdit betTextEdit;
        private LabelControl startDateLabel;
        private LabelControl playerNicknameLabel;
        private LayoutControlItem playerNicknameLayoutControlItem;
        private LayoutControlItem startDateLayoutControlItem;
        private LayoutControlItem betLayoutControlItem;
        private LayoutControlItem winLayoutControlItem;
        private LayoutControlItem houseRevenueLayoutControlItem;
        private LayoutControlItem commentLayoutControlItem;
        private SimpleButton saveButton;
        private SimpleButton cancelButton;
        private LabelControl payoutLabel;
        private LabelControl buyInLabel;
        private LayoutControlItem buyInLayoutControlItem;
        private LayoutControlItem payoutLayoutControlItem;
        private SpinEdit bonusBetEdit;
        private LayoutControlItem bonusBetLayoutControlItem;
        private LabelControl bonusBuyInLabel;
        private LayoutControlItem bonusBuyInLayoutControlItem;
        private LabelControl gameLabel;
        private LabelControl remoteSystemLabel;
        private LayoutControlItem remoteSystemLayoutControlItem;
        private LayoutControlItem gameLayoutControlItem;
        private LabelControl betWalletLabelControl;
        private LabelControl bonusBetWalletLabelControl;
        private LabelControl winWalletLabelControl;
        private LayoutControlItem winWalletLayoutControlItem;
        private LayoutControlItem bonusBetWalletLayoutControlItem;
        private LayoutControlItem betWalletLayoutControlItem;
        private LabelControl houseRevenueWalletLabelControl;
        private LayoutControlItem houseRevenueWalletLayoutControlItem;
        private LabelControl walletLabelControl;
        private LayoutControlItem walletLayoutControlItem;
        private LabelControl gmBetWalletLabelControl;
        private SpinEdit gmBetEdit;
        private LayoutControlItem gmBetLayoutControlItem;
        private LayoutControlItem gmBetWalletLayoutControlItem;
        private LabelControl gmBuyInLabel;
        private LayoutControlItem gmBuyInLayoutControlItem;

        /// <summary>
        /// Builds the controls and applies the shared currency mask to all five amount editors, so
        /// every public instance has its masks set before a bean is attached.
        /// </summary>
        private CloseRemoteGameSessionForm()
        {
            this.InitializeComponent();
            
            DevExpressControlHelper.IncludeBarManager(this);

            var currencyValidityData = LocalValidityMasks.Currency;
            DevExpressControlHelper.SetTextEditMask(this.bonusBetEdit, currencyValidityData);
            DevExpressControlHelper.SetTextEditMask(this.houseRevenueTextEdit, currencyValidityData);
            DevExpressControlHelper.SetTextEditMask(this.winTextEdit, currencyValidityData);
            DevExpressControlHelper.SetTextEditMask(this.betTextEdit, currencyValidityData);
            DevExpressControlHelper.SetTextEditMask(this.gmBetEdit, currencyValidityData);
        }

        /// <summary>
        /// The bean must not be null: Load, Save and the change handler all dereference it without
        /// a check.
        /// </summary>
        public CloseRemoteGameSessionForm(RemoteGameSessionBean bean) : this()
        {
            this.bean = bean;
        }

        /// <summary>
        /// Convert.ToDecimal turns a null EditValue into 0, so an empty editor reads back as zero
        /// rather than throwing.
        /// </summary>
        private decimal HouseRevenue
        {
            get => Convert.ToDecimal(this.houseRevenueTextEdit.EditValue);
            set => this.houseRevenueTextEdit.EditValue = value;
        }

        private decimal Win
        {
            get => Convert.ToDecimal(this.winTextEdit.EditValue);
            set => this.winTextEdit.EditValue = value;
        }

        private string Comment
        {
            get => this.commentMemoEdit.Text;
            set => this.commentMemoEdit.Text = value;
        }

        private decimal Bet
        {
            get => Convert.ToDecimal(this.betTextEdit.EditValue);
            set => this.betTextEdit.EditValue = value;
        }

        /// <summary>
        /// Write-only: the date is shown but never read back or saved.
        /// </summary>
        private string StartDate
        {
            set => this.startDateLabel.Text = value;
        }

        private string PlayerNickname
        {
            set => this.playerNicknameLabel.Text = value;
        }

        private void SetRemoteSystem(string remoteSystem)
        {
            this.remoteSystemLabel.Text = remoteSystem;
        }

        private void SetGame(string game)
        {
            this.gameLabel.Text = game;
        }

        private decimal BonusBet
        {
            get => Convert.ToDecimal(this.bonusBetEdit.EditValue);
            set => this.bonusBetEdit.EditValue = value;
        }

        private decimal GameBonusBet
        {
            get => Convert.ToDecimal(this.gmBetEdit.EditValue);
            set => this.gmBetEdit.EditValue = value;
        }

        private void CloseRemoteGameSessionForm_Load(object sender, EventArgs e)
        {
            // Fixes the form's starting size as its minimum, before any rows are hidden below.
            this.MinimumSize = new Size (this.Width, this.Height);
            
            // These assignments run before the EditValueChanged handlers are attached further
            // down, so loading the values does not write them back to the bean or fire
            // PayoutChanged.
            this.HouseRevenue = this.bean.HouseRevenue;
            this.Comment = this.bean.Comment;
            this.Bet = this.bean.Bet;
            this.BonusBet = this.bean.BonusBet;
            this.GameBonusBet = this.bean.GameBonusBet;
            this.Win = this.bean.Win;

            var culture = bean.FormatProvider;
            this.buyInLabel.Text = this.bean.BuyIn.ToString(culture);
            this.bonusBuyInLabel.Text = this.bean.BonusBuyIn.ToString(culture);
            this.gmBuyInLabel.Text = this.bean.GameBonusBuyIn.ToString(culture);
            // Uses the default ToString, not the bean's FormatProvider used for the buy-in
            // amounts.
            this.StartDate = this.bean.StartDate.ToString();
            this.PlayerNickname = this.bean.PlayerNickname;

            this.SetRemoteSystem(this.bean.RemoteSystem);
            this.SetGame(this.bean.Game);

            // For casino games the house revenue editor and its currency label share one row, so
            // the form shrinks once, by that row's height.
            if (this.bean.IsCasinoGame)
            {
                this.layoutControl.HideItem(this.houseRevenueLayoutControlItem);
                this.layoutControl.HideItem(this.houseRevenueWalletLayoutControlItem); 
                DevExpressControlHelper.DecreaseControlHeight(this, this.houseRevenueLayoutControlItem);
            }

            // With seamless wallet on, the form hides the buy-in, bonus buy-in, GB buy-in and
            // payout rows and shrinks by each one's height. It also locks the Bet, Win and both
            // bonus-bet editors. UpdatePayout returns early in this mode, so the save button keeps
            // its designer state.
            if (this.bean.SeamlessWalletFeatureEnabled)
            {
                this.layoutControl.HideItem(this.buyInLayoutControlItem);
                DevExpressControlHelper.DecreaseControlHeight(this, this.buyInLayoutControlItem);
                this.layoutControl.HideItem(this.bonusBuyInLayoutControlItem);
                DevExpressControlHelper.DecreaseControlHeight(this, this.bonusBuyInLayoutControlItem);
                this.layoutControl.HideItem(this.gmBuyInLayoutControlItem);
                DevExpressControlHelper.DecreaseControlHeight(this, this.gmBuyInLayoutControlItem);
                this.layoutControl.HideItem(this.payoutLayoutControlItem);
                DevExpressControlHelper.DecreaseControlHeight(this, this.payoutLayoutControlItem);
                this.betTextEdit.Enabled = false;
                this.bonusBetEdit.Enabled = false;
                this.gmBetEdit.Enabled = false;
                this.winTextEdit.Enabled = false;
            }

            // The wallet row shows the wallet type's string form, while every amount row shows the
            // currency code beside it.
            this.walletLabelControl.Text = this.bean.SelectedWalletType.ToString(); 
                        
            var currencyCode = this.bean.CurrencyCode;
            this.betWalletLabelControl.Text = currencyCode;
            this.bonusBetWalletLabelControl.Text = currencyCode;
            this.gmBetWalletLabelControl.Text = currencyCode;
            this.winWalletLabelControl.Text = currencyCode;
            this.houseRevenueWalletLabelControl.Text = currencyCode;

            // Bet and Win share one handler. Bonus and GB bet edits do not recompute the payout
            // and reach the bean only on Save.
            this.betTextEdit.EditValueChanged += this.betTextEdit_EditValueChanged;
            this.winTextEdit.EditValueChanged += this.betTextEdit_EditValueChanged;

            // Shows the starting payout and sets the save button from it.
            this.UpdatePayout();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Bet and Win are not copied here, because the change handler has already pushed them to
        /// the bean. If Save is null or returns false, the form stays open with the user's edits
        /// intact.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            this.bean.HouseRevenue = this.HouseRevenue;
            this.bean.BonusBet = this.BonusBet;
            this.bean.GameBonusBet = this.GameBonusBet;
            this.bean.Comment = this.Comment;

            if (this.bean.Save != null && this.bean.Save())
            {
                this.Close();
            }
        }

        /// <summary>
        /// A negative payout turns the label red and disables saving. For example, a payout of -5
        /// does both, while 0 counts as valid and re-enables the button.
        /// </summary>
        private void UpdatePayout()
        {
            if (this.bean.SeamlessWalletFeatureEnabled)
            {
                return;
            }

            if (this.bean.Payout.Value < decimal.Zero)
            {
                this.payoutLabel.ForeColor = Color.Red;
                this.saveButton.Enabled = false;
            }
            else
            {
                this.payoutLabel.ForeColor = Control.DefaultForeColor;
                this.saveButton.Enabled = true;
            }

            this.payoutLabel.Text = this.bean.Payout.ToString(this.bean.FormatProvider);
        }

        /// <summary>
        /// The order matters: the bean gets the new Bet and Win first, so whatever PayoutChanged
        /// does sees them, and UpdatePayout then reads Payout after that callback has run.
        /// </summary>
        private void betTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            this.bean.Bet = this.Bet;
            this.bean.Win = this.Win;

            if (this.bean.PayoutChanged != null)
            {
                this.bean.PayoutChanged();
            }

            this.UpdatePayout();
        }

        /// <summary>
        /// Disposes the designer component container, if one exists, before the base form cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer-built layout stacks 24-pixel rows with a 32-pixel currency column to the
        /// right of each amount editor. Every spin editor starts at 0, and its MaxValue is built
        /// from the decimal bit pattern {99999999, 0, 0, 131072}; 131072 sets a scale of 2, so the
        /// limit is 999999.99.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.gmBetWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.walletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.houseRevenueWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.betWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.bonusBetWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.winWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.gameLabel = new DevExpress.XtraEditors.LabelControl();
            this.remoteSystemLabel = new DevExpress.XtraEditors.LabelControl();
            this.bonusBuyInLabel = new DevExpress.XtraEditors.LabelControl();
            this.bonusBetEdit = new DevExpress.XtraEditors.SpinEdit();
            this.payoutLabel = new DevExpress.XtraEditors.LabelControl();
            this.buyInLabel = new DevExpress.XtraEditors.LabelControl();
            this.commentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.houseRevenueTextEdit = new DevExpress.XtraEditors.SpinEdit();
            this.winTextEdit = new DevExpress.XtraEditors.SpinEdit();
            this.betTextEdit = new DevExpress.XtraEditors.SpinEdit();
            this.startDateLabel = new DevExpress.XtraEditors.LabelControl();
            this.playerNicknameLabel = new DevExpress.XtraEditors.LabelControl();
            this.gmBetEdit = new DevExpress.XtraEditors.SpinEdit();
            this.gmBuyInLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.playerNicknameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.startDateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.betLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.winLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.houseRevenueLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.commentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.buyInLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.payoutLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.bonusBetLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.bonusBuyInLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.gameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.remoteSystemLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.winWalletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.bonusBetWalletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.betWalletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.houseRevenueWalletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.walletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.gmBetLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.gmBetWalletLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.gmBuyInLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bonusBetEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.houseRevenueTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.betTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gmBetEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerNicknameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.betLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.houseRevenueLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyInLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payoutLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusBetLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusBuyInLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remoteSystemLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winWalletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusBetWalletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.betWalletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.houseRevenueWalletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gmBetLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gmBetWalletLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gmBuyInLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl.Controls.Add(this.gmBetWalletLabelControl);
            this.layoutControl.Controls.Add(this.walletLabelControl);
            this.layoutControl.Controls.Add(this.houseRevenueWalletLabelControl);
            this.layoutControl.Controls.Add(this.betWalletLabelControl);
            this.layoutControl.Controls.Add(this.bonusBetWalletLabelControl);
            this.layoutControl.Controls.Add(this.winWalletLabelControl);
            this.layoutControl.Controls.Add(this.gameLabel);
            this.layoutControl.Controls.Add(this.remoteSystemLabel);
            this.layoutControl.Controls.Add(this.bonusBuyInLabel);
            this.layoutControl.Controls.Add(this.bonusBetEdit);
            this.layoutControl.Controls.Add(this.payoutLabel);
            this.layoutControl.Controls.Add(this.buyInLabel);
            this.layoutControl.Controls.Add(this.commentMemoEdit);
            this.layoutControl.Controls.Add(this.houseRevenueTextEdit);
            this.layoutControl.Controls.Add(this.winTextEdit);
            this.layoutControl.Controls.Add(this.betTextEdit);
            this.layoutControl.Controls.Add(this.startDateLabel);
            this.layoutControl.Controls.Add(this.playerNicknameLabel);
            this.layoutControl.Controls.Add(this.gmBetEdit);
            this.layoutControl.Controls.Add(this.gmBuyInLabel);
            this.layoutControl.Location = new System.Drawing.Point(-1, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Padding = new System.Windows.Forms.Padding(2);
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(334, 391);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // gmBetWalletLabelControl
            // 
            this.gmBetWalletLabelControl.Location = new System.Drawing.Point(304, 242);
            this.gmBetWalletLabelControl.Name = "gmBetWalletLabelControl";
            this.gmBetWalletLabelControl.Size = new System.Drawing.Size(28, 13);
            this.gmBetWalletLabelControl.StyleController = this.layoutControl;
            this.gmBetWalletLabelControl.TabIndex = 19;
            this.gmBetWalletLabelControl.Text = "wallet";
            // 
            // walletLabelControl
            // 
            this.walletLabelControl.Location = new System.Drawing.Point(102, 50);
            this.walletLabelControl.Name = "walletLabelControl";
            this.walletLabelControl.Size = new System.Drawing.Size(230, 20);
            this.walletLabelControl.StyleController = this.layoutControl;
            this.walletLabelControl.TabIndex = 17;
            this.walletLabelControl.Text = "wallet";
            // 
            // houseRevenueWalletLabelControl
            // 
            this.houseRevenueWalletLabelControl.Location = new System.Drawing.Point(304, 314);
            this.houseRevenueWalletLabelControl.Name = "houseRevenueWalletLabelControl";
            this.houseRevenueWalletLabelControl.Size = new System.Drawing.Size(28, 20);
            this.houseRevenueWalletLabelControl.StyleController = this.layoutControl;
            this.houseRevenueWalletLabelControl.TabIndex = 16;
            this.houseRevenueWalletLabelControl.Text = "wallet";
            // 
            // betWalletLabelControl
            // 
            this.betWalletLabelControl.Location = new System.Drawing.Point(304, 194);
            this.betWalletLabelControl.Name = "betWalletLabelControl";
            this.betWalletLabelControl.Size = new System.Drawing.Size(28, 20);
            this.betWalletLabelControl.StyleController = this.layoutControl;
            this.betWalletLabelControl.TabIndex = 15;
            this.betWalletLabelControl.Text = "wallet";
            // 
            // bonusBetWalletLabelControl
            // 
            this.bonusBetWalletLabelControl.Location = new System.Drawing.Point(304, 218);
            this.bonusBetWalletLabelControl.Name = "bonusBetWalletLabelControl";
            this.bonusBetWalletLabelControl.Size = new System.Drawing.Size(28, 20);
            this.bonusBetWalletLabelControl.StyleController = this.layoutControl;
            this.bonusBetWalletLabelControl.TabIndex = 14;
            this.bonusBetWalletLabelControl.Text = "wallet";
            // 
            // winWalletLabelControl
            // 
            this.winWalletLabelControl.Location = new System.Drawing.Point(304, 266);
            this.winWalletLabelControl.Name = "winWalletLabelControl";
            this.winWalletLabelControl.Size = new System.Drawing.Size(28, 20);
            this.winWalletLabelControl.StyleController = this.layoutControl;
            this.winWalletLabelControl.TabIndex = 13;
            this.winWalletLabelControl.Text = "wallet";
            // 
            // gameLabel
            // 
            this.gameLabel.Location = new System.Drawing.Point(102, 26);
            this.gameLabel.Name = "gameLabel";
            this.gameLabel.Size = new System.Drawing.Size(230, 20);
            this.gameLabel.StyleController = this.layoutControl;
            this.gameLabel.TabIndex = 1;
            // 
            // remoteSystemLabel
            // 
            this.remoteSystemLabel.Location = new System.Drawing.Point(102, 2);
            this.remoteSystemLabel.Name = "remoteSystemLabel";
            this.remoteSystemLabel.Size = new System.Drawing.Size(230, 20);
            this.remoteSystemLabel.StyleController = this.layoutControl;
            this.remoteSystemLabel.TabIndex = 0;
            // 
            // bonusBuyInLabel
            // 
            this.bonusBuyInLabel.Location = new System.Drawing.Point(102, 146);
            this.bonusBuyInLabel.Name = "bonusBuyInLabel";
            this.bonusBuyInLabel.Size = new System.Drawing.Size(228, 20);
            this.bonusBuyInLabel.StyleController = this.layoutControl;
            this.bonusBuyInLabel.TabIndex = 6;
            // 
            // bonusBetEdit
            // 
            this.bonusBetEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.bonusBetEdit.Location = new System.Drawing.Point(102, 218);
            this.bonusBetEdit.Name = "bonusBetEdit";
            this.bonusBetEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bonusBetEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bonusBetEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bonusBetEdit.Properties.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            131072});
            this.bonusBetEdit.Size = new System.Drawing.Size(196, 20);
            this.bonusBetEdit.StyleController = this.layoutControl;
            this.bonusBetEdit.TabIndex = 8;
            // 
            // payoutLabel
            // 
            this.payoutLabel.Location = new System.Drawing.Point(102, 290);
            this.payoutLabel.Name = "payoutLabel";
            this.payoutLabel.Size = new System.Drawing.Size(227, 20);
            this.payoutLabel.StyleController = this.layoutControl;
            this.payoutLabel.TabIndex = 10;
            // 
            // buyInLabel
            // 
            this.buyInLabel.Location = new System.Drawing.Point(102, 122);
            this.buyInLabel.Name = "buyInLabel";
            this.buyInLabel.Size = new System.Drawing.Size(228, 20);
            this.buyInLabel.StyleController = this.layoutControl;
            this.buyInLabel.TabIndex = 5;
            // 
            // commentMemoEdit
            // 
            this.commentMemoEdit.Location = new System.Drawing.Point(102, 338);
            this.commentMemoEdit.MinimumSize = new System.Drawing.Size(225, 51);
            this.commentMemoEdit.Name = "commentMemoEdit";
            this.commentMemoEdit.Size = new System.Drawing.Size(228, 51);
            this.commentMemoEdit.StyleController = this.layoutControl;
            this.commentMemoEdit.TabIndex = 12;
            // 
            // houseRevenueTextEdit
            // 
            this.houseRevenueTextEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.houseRevenueTextEdit.Location = new System.Drawing.Point(102, 314);
            this.houseRevenueTextEdit.Name = "houseRevenueTextEdit";
            this.houseRevenueTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.houseRevenueTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.houseRevenueTextEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.houseRevenueTextEdit.Properties.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            131072});
            this.houseRevenueTextEdit.Size = new System.Drawing.Size(196, 20);
            this.houseRevenueTextEdit.StyleController = this.layoutControl;
            this.houseRevenueTextEdit.TabIndex = 11;
            // 
            // winTextEdit
            // 
            this.winTextEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.winTextEdit.Location = new System.Drawing.Point(102, 266);
            this.winTextEdit.Name = "winTextEdit";
            this.winTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.winTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.winTextEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.winTextEdit.Properties.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            131072});
            this.winTextEdit.Size = new System.Drawing.Size(196, 20);
            this.winTextEdit.StyleController = this.layoutControl;
            this.winTextEdit.TabIndex = 9;
            // 
            // betTextEdit
            // 
            this.betTextEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.betTextEdit.Location = new System.Drawing.Point(102, 194);
            this.betTextEdit.Name = "betTextEdit";
            this.betTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.betTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.betTextEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.betTextEdit.Properties.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            131072});
            this.betTextEdit.Size = new System.Drawing.Size(196, 20);
            this.betTextEdit.StyleController = this.layoutControl;
            this.betTextEdit.TabIndex = 7;
            // 
            // startDateLabel
            // 
            this.startDateLabel.Location = new System.Drawing.Point(102, 98);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(228, 20);
            this.startDateLabel.StyleController = this.layoutControl;
            this.startDateLabel.TabIndex = 3;
            // 
            // playerNicknameLabel
            // 
            this.playerNicknameLabel.Location = new System.Drawing.Point(102, 74);
            this.playerNicknameLabel.Name = "playerNicknameLabel";
            this.playerNicknameLabel.Size = new System.Drawing.Size(228, 20);
            this.playerNicknameLabel.StyleController = this.layoutControl;
            this.playerNicknameLabel.TabIndex = 2;
            // 
            // gmBetEdit
            // 
            this.gmBetEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.gmBetEdit.Location = new System.Drawing.Point(102, 242);
            this.gmBetEdit.Name = "gmBetEdit";
            this.gmBetEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.gmBetEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gmBetEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gmBetEdit.Properties.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            131072});
            this.gmBetEdit.Size = new System.Drawing.Size(196, 20);
            this.gmBetEdit.StyleController = this.layoutControl;
            this.gmBetEdit.TabIndex = 8;
            // 
            // gmBuyInLabel
            // 
            this.gmBuyInLabel.Location = new System.Drawing.Point(102, 170);
            this.gmBuyInLabel.Name = "gmBuyInLabel";
            this.gmBuyInLabel.Size = new System.Drawing.Size(228, 20);
            this.gmBuyInLabel.StyleController = this.layoutControl;
            this.gmBuyInLabel.TabIndex = 6;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup";
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.playerNicknameLayoutControlItem,
            this.startDateLayoutControlItem,
            this.betLayoutControlItem,
            this.winLayoutControlItem,
            this.houseRevenueLayoutControlItem,
            this.commentLayoutControlItem,
            this.buyInLayoutControlItem,
            this.payoutLayoutControlItem,
            this.bonusBetLayoutControlItem,
            this.bonusBuyInLayoutControlItem,
            this.gameLayoutControlItem,
            this.remoteSystemLayoutControlItem,
            this.winWalletLayoutControlItem,
            this.bonusBetWalletLayoutControlItem,
            this.betWalletLayoutControlItem,
            this.houseRevenueWalletLayoutControlItem,
            this.walletLayoutControlItem,
            this.gmBetLayoutControlItem,
            this.gmBetWalletLayoutControlItem,
            this.gmBuyInLayoutControlItem});
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Size = new System.Drawing.Size(334, 391);
            this.layoutControlGroup.TextVisible = false;
            // 
            // playerNicknameLayoutControlItem
            // 
            this.playerNicknameLayoutControlItem.Control = this.playerNicknameLabel;
            this.playerNicknameLayoutControlItem.CustomizationFormText = "Player Nickname";
            this.playerNicknameLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.playerNicknameLayoutControlItem.MaxSize = new System.Drawing.Size(334, 24);
            this.playerNicknameLayoutControlItem.MinSize = new System.Drawing.Size(334, 24);
            this.playerNicknameLayoutControlItem.Name = "playerNicknameLayoutControlItem";
            this.playerNicknameLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 4, 2, 2);
            this.playerNicknameLayoutControlItem.Size = new System.Drawing.Size(334, 24);
            this.playerNicknameLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.playerNicknameLayoutControlItem.Text = "Player Nickname";
            this.playerNicknameLayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // startDateLayoutControlItem
            // 
            this.startDateLayoutControlItem.Control = this.startDateLabel;
            this.startDateLayoutControlItem.CustomizationFormText = "Session Start Date ";
            this.startDateLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.startDateLayoutControlItem.MaxSize = new System.Drawing.Size(334, 24);
            this.startDateLayoutControlItem.MinSize = new System.Drawing.Size(334, 24);
            this.startDateLayoutControlItem.Name = "startDateLayoutControlItem";
            this.startDateLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 4, 2, 2);
            this.startDateLayoutControlItem.Size = new System.Drawing.Size(334, 24);
            this.startDateLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.startDateLayoutControlItem.Text = "Session Start Date ";
            this.startDateLayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // betLayoutControlItem
            // 
            this.betLayoutControlItem.Control = this.betTextEdit;
            this.betLayoutControlItem.CustomizationFormText = "BuyIn";
            this.betLayoutControlItem.Location = new System.Drawing.Point(0, 192);
            this.betLayoutControlItem.Name = "betLayoutControlItem";
            this.betLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 4, 2, 2);
            this.betLayoutControlItem.Size = new System.Drawing.Size(302, 24);
            this.betLayoutControlItem.Text = "Bet";
            this.betLayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // winLayoutControlItem
            // 
            this.winLayoutControlItem.Control = this.winTextEdit;
            this.winLayoutControlItem.CustomizationFormText = "Payout";
            this.winLayoutControlItem.Location = new System.Drawing.Point(0, 264);
            this.winLayoutControlItem.Name = "winLayoutControlItem";
            this.winLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 4, 2, 2);
            this.winLayoutControlItem.Size = new System.Drawing.Size(302, 24);
            this.winLayoutControlItem.Text = "Win";
            this.winLayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // houseRevenueLayoutControlItem
            // 
            this.houseRevenueLayoutControlItem.Control = this.houseRevenueTextEdit;
            this.houseRevenueLayoutControlItem.CustomizationFormText = "House Revenue ";
            this.houseRevenueLayoutControlItem.Location = new System.Drawing.Point(0, 312);
            this.houseRevenueLayoutControlItem.Name = "houseRevenueLayoutControlItem";
            this.houseRevenueLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 4, 2, 2);
            this.houseRevenueLayoutControlItem.Size = new System.Drawing.Size(302, 24);
            this.houseRevenueLayoutControlItem.Text = "House Revenue ";
            this.houseRevenueLayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // commentLayoutControlItem
            // 
            this.commentLayoutControlItem.Control = this.commentMemoEdit;
            this.commentLayoutControlItem.CustomizationFormText = "Comment";
            this.commentLayoutControlItem.Location = new System.Drawing.Point(0, 336);
            this.commentLayoutControlItem.Name = "commentLayoutControlItem";
            this.commentLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 4, 2, 2);
            this.commentLayoutControlItem.Size = new System.Drawing.Size(334, 55);
            this.commentLayoutControlItem.Text = "Comment";
            this.commentLayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // buyInLayoutControlItem
            // 
            this.buyInLayoutControlItem.Control = this.buyInLabel;
            this.buyInLayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this.buyInLayoutControlItem.MaxSize = new System.Drawing.Size(334, 24);
            this.buyInLayoutControlItem.MinSize = new System.Drawing.Size(334, 24);
            this.buyInLayoutControlItem.Name = "buyInLayoutControlItem";
            this.buyInLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 4, 2, 2);
            this.buyInLayoutControlItem.Size = new System.Drawing.Size(334, 24);
            this.buyInLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.buyInLayoutControlItem.Text = "Buy-in";
            this.buyInLayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // payoutLayoutControlItem
            // 
            this.payoutLayoutControlItem.Control = this.payoutLabel;
            this.payoutLayoutControlItem.CustomizationFormText = "Payout";
            this.payoutLayoutControlItem.Location = new System.Drawing.Point(0, 288);
            this.payoutLayoutControlItem.MaxSize = new System.Drawing.Size(333, 24);
            this.payoutLayoutControlItem.MinSize = new System.Drawing.Size(333, 24);
            this.payoutLayoutControlItem.Name = "payoutLayoutControlItem";
            this.payoutLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 4, 2, 2);
            this.payoutLayoutControlItem.Size = new System.Drawing.Size(334, 24);
            this.payoutLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.payoutLayoutControlItem.Text = "Payout";
            this.payoutLayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // bonusBetLayoutControlItem
            // 
            this.bonusBetLayoutControlItem.Control = this.bonusBetEdit;
            this.bonusBetLayoutControlItem.CustomizationFormText = "bonusBetLayoutControlItem";
            this.bonusBetLayoutControlItem.Location = new System.Drawing.Point(0, 216);
            this.bonusBetLayoutControlItem.Name = "bonusBetLayoutControlItem";
            this.bonusBetLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 4, 2, 2);
            this.bonusBetLayoutControlItem.Size = new System.Drawing.Size(302, 24);
            this.bonusBetLayoutControlItem.Text = "Bonus Bet";
            this.bonusBetLayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // bonusBuyInLayoutControlItem
            // 
            this.bonusBuyInLayoutControlItem.Control = this.bonusBuyInLabel;
            this.bonusBuyInLayoutControlItem.Location = new System.Drawing.Point(0, 144);
            this.bonusBuyInLayoutControlItem.MaxSize = new System.Drawing.Size(334, 24);
            this.bonusBuyInLayoutControlItem.MinSize = new System.Drawing.Size(334, 24);
            this.bonusBuyInLayoutControlItem.Name = "bonusBuyInLayoutControlItem";
            this.bonusBuyInLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 4, 2, 2);
            this.bonusBuyInLayoutControlItem.Size = new System.Drawing.Size(334, 24);
            this.bonusBuyInLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.bonusBuyInLayoutControlItem.Text = "BM buy-in";
            this.bonusBuyInLayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // gameLayoutControlItem
            // 
            this.gameLayoutControlItem.Control = this.gameLabel;
            this.gameLayoutControlItem.CustomizationFormText = "Game";
            this.gameLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.gameLayoutControlItem.MaxSize = new System.Drawing.Size(334, 24);
            this.gameLayoutControlItem.MinSize = new System.Drawing.Size(334, 24);
            this.gameLayoutControlItem.Name = "gameLayoutControlItem";
            this.gameLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 2, 2, 2);
            this.gameLayoutControlItem.Size = new System.Drawing.Size(334, 24);
            this.gameLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.gameLayoutControlItem.Text = "Game";
            this.gameLayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // remoteSystemLayoutControlItem
            // 
            this.remoteSystemLayoutControlItem.Control = this.remoteSystemLabel;
            this.remoteSystemLayoutControlItem.CustomizationFormText = "Remote System";
            this.remoteSystemLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.remoteSystemLayoutControlItem.MaxSize = new System.Drawing.Size(334, 24);
            this.remoteSystemLayoutControlItem.MinSize = new System.Drawing.Size(334, 24);
            this.remoteSystemLayoutControlItem.Name = "remoteSystemLayoutControlItem";
            this.remoteSystemLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 2, 2, 2);
            this.remoteSystemLayoutControlItem.Size = new System.Drawing.Size(334, 24);
            this.remoteSystemLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.remoteSystemLayoutControlItem.Text = "Remote System";
            this.remoteSystemLayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // winWalletLayoutControlItem
            // 
            this.winWalletLayoutControlItem.Control = this.winWalletLabelControl;
            this.winWalletLayoutControlItem.CustomizationFormText = "layoutControlItem1";
            this.winWalletLayoutControlItem.Location = new System.Drawing.Point(302, 264);
            this.winWalletLayoutControlItem.MaxSize = new System.Drawing.Size(32, 24);
            this.winWalletLayoutControlItem.MinSize = new System.Drawing.Size(32, 24);
            this.winWalletLayoutControlItem.Name = "winWalletLayoutControlItem";
            this.winWalletLayoutControlItem.Size = new System.Drawing.Size(32, 24);
            this.winWalletLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.winWalletLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.winWalletLayoutControlItem.TextVisible = false;
            // 
            // bonusBetWalletLayoutControlItem
            // 
            this.bonusBetWalletLayoutControlItem.Control = this.bonusBetWalletLabelControl;
            this.bonusBetWalletLayoutControlItem.CustomizationFormText = "layoutControlItem2";
            this.bonusBetWalletLayoutControlItem.Location = new System.Drawing.Point(302, 216);
            this.bonusBetWalletLayoutControlItem.MaxSize = new System.Drawing.Size(32, 24);
            this.bonusBetWalletLayoutControlItem.MinSize = new System.Drawing.Size(32, 24);
            this.bonusBetWalletLayoutControlItem.Name = "bonusBetWalletLayoutControlItem";
            this.bonusBetWalletLayoutControlItem.Size = new System.Drawing.Size(32, 24);
            this.bonusBetWalletLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.bonusBetWalletLayoutControlItem.Text = "layoutControlItem2";
            this.bonusBetWalletLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.bonusBetWalletLayoutControlItem.TextVisible = false;
            // 
            // betWalletLayoutControlItem
            // 
            this.betWalletLayoutControlItem.Control = this.betWalletLabelControl;
            this.betWalletLayoutControlItem.CustomizationFormText = "layoutControlItem3";
            this.betWalletLayoutControlItem.Location = new System.Drawing.Point(302, 192);
            this.betWalletLayoutControlItem.MaxSize = new System.Drawing.Size(32, 24);
            this.betWalletLayoutControlItem.MinSize = new System.Drawing.Size(32, 24);
            this.betWalletLayoutControlItem.Name = "betWalletLayoutControlItem";
            this.betWalletLayoutControlItem.Size = new System.Drawing.Size(32, 24);
            this.betWalletLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.betWalletLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.betWalletLayoutControlItem.TextVisible = false;
            // 
            // houseRevenueWalletLayoutControlItem
            // 
            this.houseRevenueWalletLayoutControlItem.Control = this.houseRevenueWalletLabelControl;
            this.houseRevenueWalletLayoutControlItem.CustomizationFormText = "layoutControlItem4";
            this.houseRevenueWalletLayoutControlItem.Location = new System.Drawing.Point(302, 312);
            this.houseRevenueWalletLayoutControlItem.MaxSize = new System.Drawing.Size(32, 24);
            this.houseRevenueWalletLayoutControlItem.MinSize = new System.Drawing.Size(32, 24);
            this.houseRevenueWalletLayoutControlItem.Name = "houseRevenueWalletLayoutControlItem";
            this.houseRevenueWalletLayoutControlItem.Size = new System.Drawing.Size(32, 24);
            this.houseRevenueWalletLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.houseRevenueWalletLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.houseRevenueWalletLayoutControlItem.TextVisible = false;
            // 
            // walletLayoutControlItem
            // 
            this.walletLayoutControlItem.Control = this.walletLabelControl;
            this.walletLayoutControlItem.CustomizationFormText = "Wallet";
            this.walletLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.walletLayoutControlItem.MaxSize = new System.Drawing.Size(334, 24);
            this.walletLayoutControlItem.MinSize = new System.Drawing.Size(334, 24);
            this.walletLayoutControlItem.Name = "walletLayoutControlItem";
            this.walletLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 2, 2, 2);
            this.walletLayoutControlItem.Size = new System.Drawing.Size(334, 24);
            this.walletLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.walletLayoutControlItem.Text = "Wallet";
            this.walletLayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // gmBetLayoutControlItem
            // 
            this.gmBetLayoutControlItem.Control = this.gmBetEdit;
            this.gmBetLayoutControlItem.CustomizationFormText = "bonusBetLayoutControlItem";
            this.gmBetLayoutControlItem.Location = new System.Drawing.Point(0, 240);
            this.gmBetLayoutControlItem.Name = "gmBetLayoutControlItem";
            this.gmBetLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 4, 2, 2);
            this.gmBetLayoutControlItem.Size = new System.Drawing.Size(302, 24);
            this.gmBetLayoutControlItem.Text = "GB Bet";
            this.gmBetLayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // gmBetWalletLayoutControlItem
            // 
            this.gmBetWalletLayoutControlItem.Control = this.gmBetWalletLabelControl;
            this.gmBetWalletLayoutControlItem.Location = new System.Drawing.Point(302, 240);
            this.gmBetWalletLayoutControlItem.Name = "gmBetWalletLayoutControlItem";
            this.gmBetWalletLayoutControlItem.Size = new System.Drawing.Size(32, 24);
            this.gmBetWalletLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.gmBetWalletLayoutControlItem.TextVisible = false;
            // 
            // gmBuyInLayoutControlItem
            // 
            this.gmBuyInLayoutControlItem.Control = this.gmBuyInLabel;
            this.gmBuyInLayoutControlItem.Location = new System.Drawing.Point(0, 168);
            this.gmBuyInLayoutControlItem.MaxSize = new System.Drawing.Size(334, 24);
            this.gmBuyInLayoutControlItem.MinSize = new System.Drawing.Size(334, 24);
            this.gmBuyInLayoutControlItem.Name = "gmBuyInLayoutControlItem";
            this.gmBuyInLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 4, 2, 2);
            this.gmBuyInLayoutControlItem.Size = new System.Drawing.Size(334, 24);
            this.gmBuyInLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.gmBuyInLayoutControlItem.Text = "GB buy-in";
            this.gmBuyInLayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.saveButton.Location = new System.Drawing.Point(117, 411);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(130, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Close Game Session";
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(252, 411);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // CloseRemoteGameSessionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(331, 446);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.layoutControl);
            this.IconOptions.ShowIcon = false;
            this.Name = "CloseRemoteGameSessionForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "CloseRemoteGameSessionForm";
            this.Load += new System.EventHandler(this.CloseRemoteGameSessionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bonusBetEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.houseRevenueTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.betTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gmBetEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerNicknameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.betLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.houseRevenueLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buyInLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payoutLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusBetLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusBuyInLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remoteSystemLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winWalletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusBetWalletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.betWalletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.houseRevenueWalletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gmBetLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gmBetWalletLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gmBuyInLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
