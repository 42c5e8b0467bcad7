/*
 * Edits the game bonus part of a promotion reward: per-language descriptions, a games filter rule,
 * an expiration and, when the recovering feature is on, whether and how a player can release the
 * bonus through comp points or rake. Init copies the bean's GameBonusSettings into the editors,
 * and Save builds a new GameBonusSettings from them and writes it back to the same bean. The
 * release handlers and the release branch of Save use the two release controls without null
 * checks, so SetGameBonusReleaseControls is expected to run before the check box changes or before
 * a release save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.FlatAmount;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus
{
    internal class GameBonusSettingsControl : BasePromoBonusControl
    {
        /// <summary>
        /// Setting this raises CheckedChanged on the check edit, which, once
        /// SetGameBonusReleaseControls has wired it, enables or disables the release buttons and
        /// controls.
        /// </summary>
        private bool ReleaseBonusChecked
        {
            get => releaseGameBonusCheckEdit.Checked;
            set => releaseGameBonusCheckEdit.Checked = value;
        }

        /// <summary>
        /// Assigned in Init; SetReadonly and Save read it, so they depend on Init having run.
        /// </summary>
        private BaseBonusSettingBean bean;

        private GameBonusReleaseCompPointsControl compPointsControl;
        private GameBonusReleaseRakeControl rakeControl;

        /// <summary>
        /// Adds the two release controls below the CP/Rake button row in the top-down release
        /// panel. The initial enable state is applied directly, and only then are the handlers
        /// attached. The designer starts the check box as true, so the final assignment to false
        /// raises the new handler and disables the release part.
        /// </summary>
        public void SetGameBonusReleaseControls
        (
            GameBonusReleaseCompPointsControl compPointsControl, 
            GameBonusReleaseRakeControl rakeControl
        )
        {
            this.compPointsControl = compPointsControl;
            this.rakeControl = rakeControl;
            SetCompPointsAndRakePadding();

            releaseBonusFlowLayoutPanel.Controls.Add(compPointsControl);
            releaseBonusFlowLayoutPanel.Controls.Add(rakeControl);
            
            InitEdit(compPointsControl.CompPointsTextEdit);
            InitEdit(rakeControl.RakeTextEdit);

            EnableReleaseGameBonus();

            releaseGameBonusCheckEdit.CheckedChanged += ReleaseGameBonusCheckEditOnCheckedChanged;
            // Both buttons share GroupIndex 0, so they act as a radio pair, and one handler shows
            // only the control of the checked button.
            rakeButton.CheckedChanged += ButtonOnCheckedChanged;
            cpButton.CheckedChanged += ButtonOnCheckedChanged;
            ReleaseBonusChecked = false;
        }
        
        private void SetCompPointsAndRakePadding()
        {
            // Flat-amount and part-of-LBP comp point controls get an 18 pixel left margin; any
            // other comp point control and the rake control get 4.
            if (compPointsControl is FlatAmountGameBonusCPControl || compPointsControl is PartOfLbpGameBonusCPControl)
            {
                compPointsControl.Margin = new Padding(18, 0, 0, 0);
            }
            else
            {
                compPointsControl.Margin = new Padding(4, 0, 0, 0);
            }
            rakeControl.Margin = new Padding(4, 0, 0, 0);
        }

        private void ReleaseGameBonusCheckEditOnCheckedChanged(object sender, EventArgs e)
        {
            EnableReleaseGameBonus();
        }

        private void EnableReleaseGameBonus()
        {
            var enable = releaseGameBonusCheckEdit.Checked;
            cpButton.Enabled = enable;
            rakeButton.Enabled = enable;
            rakeControl.Enabled = enable;
            compPointsControl.Enabled = enable;
        }

        /// <summary>
        /// The release controls are null-checked because this can be called before
        /// SetGameBonusReleaseControls supplies them.
        /// </summary>
        public override void SetValidationProvider(DXValidationProvider validationProvider)
        {
            base.SetValidationProvider(validationProvider);

            expireDateTimeControl.SetValidationProvider(validationProvider);
            rakeControl?.SetValidationProvider(validationProvider);
            compPointsControl?.SetValidationProvider(validationProvider);
        }

        /// <summary>
        /// Locks the games rule view model and the CP/Rake choice; depends on Init having set the
        /// bean.
        /// </summary>
        public void SetReadonly()
        {
            bean.GamesAccesRuleViewModel.IsReadOnly = true;
            cpButton.Enabled = false;
            rakeButton.Enabled = false;
        }
        
        public GameBonusSettingsControl()
        {
            InitializeComponent();

            expireDateTimeControl.SetUnreleasedBonusText("Game bonus will expire");
            InitEdit(expireDateTimeControl.ExpirationPeriodTextEdit);
            InitEdit(expireDateTimeControl.ExpirationTimeEdit);
        }

        /// <summary>
        /// Fills the editors from the saved settings; a null GameBonusSettings yields empty
        /// descriptions, no rule and a null expiration.
        /// </summary>
        public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
        {
            this.bean = bean;
            GameBonusSettings settings = bean.BonusSetting.GameBonusSettings;

            // Copies the saved descriptions so that the empty entries added below do not change
            // the bean's dictionary.
            IDictionary<LanguageCode, string> descriptions = settings != null
                ? new Dictionary<LanguageCode, string>(settings.Descriptions)
                : new Dictionary<LanguageCode, string>();

            // Every configured language gets a tab even without text; a saved code that is not in
            // Languages makes the indexer lookup in the tab loop throw.
            foreach (Language language in promoRewardsBean.Languages.Values)
            {
                if (!descriptions.ContainsKey(language.Code))
                {
                    descriptions.Add(language.Code, string.Empty);
                }
            }

            // Rebuilds the dictionary in the comparer's order so that the tabs are added in that
            // order.
            descriptions = descriptions
                .OrderBy(desc => desc, promoRewardsBean.LocalizedTextComparer)
                .ToDictionary(pair => pair.Key, pair => pair.Value);

            // The first language with text becomes the selected tab; when none has text, the key
            // of the default pair is used.
            var filledDescriptionLanguage = descriptions
                .FirstOrDefault(description => !string.IsNullOrEmpty(description.Value)).Key;

            // Removes the designer's placeholder pages and any pages from an earlier Init.
            descriptionTabControl.TabPages.Clear(true);
            foreach (KeyValuePair<LanguageCode, string> description in descriptions)
            {
                TextEdit descriptionTextEdit = new TextEdit();
                LanguageCode languageCode = description.Key;
                Language language = promoRewardsBean.Languages[languageCode];
                var page = new ContentTabPage<LanguageCode, TextEdit>(languageCode, descriptionTextEdit)
                {
                    Padding = new Padding(3),
                    Text = (string)language.Code,
                    Tooltip = language.Name
                };

                // Attached before the text is set, so the page is told about the initial content
                // as well as later edits.
                descriptionTextEdit.EditValueChanged += (sender, args) => page.OnContentChanged(!string.IsNullOrEmpty(((TextEdit)sender).Text));

                descriptionTextEdit.Text = description.Value;
                
                descriptionTabControl.TabPages.Add(page);

                if (languageCode.Equals(filledDescriptionLanguage))
                {
                    descriptionTabControl.SelectedTabPage = page;
                }
            }

            gamesAccessRulesControl.SetDataContext<AccessRuleItemViewModel>(bean.GamesAccesRuleViewModel, "(none)");
            // A null id leaves the combo on the "(none)" entry set just above.
            bean.GamesAccesRuleViewModel.SelectedKey = settings?.GamesFilterRuleId;
            
            expireDateTimeControl.Init(settings?.Expiration, bean.ExpirationPeriodUnits);

            if (promoRewardsBean.GameBonusRecoveringFeatureEnabled)
            {
                payoutHintPanelControl.Visible = true;
                payoutHintLabelControl.Text = GetPayoutHint(promoRewardsBean);
                releaseBonusFlowLayoutPanel.Visible = true;
                InitReleaseSettings(promoRewardsBean, settings);
            }
            else
            {
                releaseBonusFlowLayoutPanel.Visible = false;
                payoutHintPanelControl.Visible = false;
            }
        }
        
        /// <summary>
        /// Release counts as on only when a wallet is set and the rate is above zero, so a saved
        /// RpRate of 0 opens unchecked with CP preselected. A wallet equal to CompPointsWalletId
        /// selects CP, and any other wallet selects Rake.
        /// </summary>
        private void InitReleaseSettings(PromoRewardsBean promoRewardsBean, GameBonusSettings gameBonusSettings)
        {
            GameBonusReleaseSettings releaseSettings = gameBonusSettings?.ReleaseSettings;
            ReleaseBonusChecked = releaseSettings != null && releaseSettings.RpWallet != null && releaseSettings.RpRate > 0m;
            
            compPointsControl?.Init(bean, promoRewardsBean);
            rakeControl?.Init(bean, promoRewardsBean);
            if (ReleaseBonusChecked)
            {
                if (promoRewardsBean.CompPointsWalletId.Equals(releaseSettings?.RpWallet))
                {
                    cpButton.Checked = true;
                    compPointsControl?.SetSettings(releaseSettings);
                }
                else
                {
                    rakeButton.Checked = true;
                    rakeControl?.SetSettings(releaseSettings);
                }
            }
            else
            {
                cpButton.Checked = true;
            }
        }
        
        /// <summary>
        /// Picks one of four hints from the casino and ring game flags; with both flags off the
        /// label is empty.
        /// </summary>
        private static string GetPayoutHint(PromoRewardsBean promoRewardsBean)
        {
            if (promoRewardsBean.CasinoGamesFeatureEnabled && promoRewardsBean.RingGamesBaseFeatureEnabled)
            {
                return "In casino games, winnings from GB bets are paid in GB\nIn club games, winnings are paid in GB up to GB buy-in amount, the rest is paid in Cash" ;
            }

            if (promoRewardsBean.CasinoGamesFeatureEnabled)
            {
                return "Winnings from GB bets are paid in GB";
            }

            if (promoRewardsBean.RingGamesBaseFeatureEnabled)
            {
                return "Winnings are paid in GB up to GB buy-in amount, the rest is paid in Cash";
            }
            
            return string.Empty;
        }

        private void ButtonOnCheckedChanged(object sender, EventArgs e)
        {
            rakeControl.Visible = rakeButton.Checked;
            compPointsControl.Visible = cpButton.Checked;
        }

        /// <summary>
        /// Writes into the release settings object of the new GameBonusSettings; when release is
        /// off, or neither button is checked, it stays as the constructor made it.
        /// </summary>
        private void UpdateGameBonusReleaseSettings(GameBonusReleaseSettings releaseSettings)
        {
            if (!ReleaseBonusChecked)
            {
                return;
            }

            if (cpButton.Checked)
            {
                compPointsControl.UpdateSettings(releaseSettings);
            }

            if (rakeButton.Checked)
            {
                rakeControl.UpdateSettings(releaseSettings);
            }
        }

        /// <summary>
        /// Visible is false when this control or any parent is hidden, and then the game bonus is
        /// removed from the bean.
        /// </summary>
        public override void Save()
        {
            if (Visible)
            {
                var settings = new GameBonusSettings();

                // Only non-empty texts are kept, and Init recreates tabs for the missing languages
                // as empty ones.
                settings.Descriptions.Clear();
                // The cast holds because Init replaced all pages with ContentTabPage instances;
                // any other page type would throw here.
                foreach (ContentTabPage<LanguageCode, TextEdit> page in descriptionTabControl.TabPages)
                {
                    string description = page.Content.Text;
                    if (!string.IsNullOrEmpty(description))
                    {
                        settings.Descriptions.Add(page.Id, description);
                    }
                }

                var gamesFilterRuleId = bean.GamesAccesRuleViewModel.SelectedKey;
                settings.GamesFilterRuleId = gamesFilterRuleId;

                // Fills the Expiration object of the new settings in place rather than replacing
                // it.
                expireDateTimeControl.UpdateSettings(settings.Expiration);

                UpdateGameBonusReleaseSettings(settings.ReleaseSettings);
                
                bean.BonusSetting.GameBonusSettings = settings;
            }
            else
            {
                bean.BonusSetting.GameBonusSettings = null;
            }
        }

        /// <summary>
        /// Disposes the designer container, then lets the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gameBonuSettingLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.expireDateTimeControl = new Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket.ExpireDateTimeControl();
            this.releaseBonusFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.cpRakeButtonsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.cpButton = new DevExpress.XtraEditors.CheckButton();
            this.rakeButton = new DevExpress.XtraEditors.CheckButton();
            this.releaseGameBonusCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.gameFilterPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.gamesAccessRulesControl = new Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboBoxViewControl();
            this.gamesFilterLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.descriptionPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.descriptionTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.descriptionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.payoutHintPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.payoutHintLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.releaseBonusFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cpRakeButtonsPanelControl)).BeginInit();
            this.cpRakeButtonsPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.releaseGameBonusCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameFilterPanelControl)).BeginInit();
            this.gameFilterPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionPanelControl)).BeginInit();
            this.descriptionPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionTabControl)).BeginInit();
            this.descriptionTabControl.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.payoutHintPanelControl)).BeginInit();
            this.payoutHintPanelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // gameBonuSettingLabelControl
            // 
            this.gameBonuSettingLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gameBonuSettingLabelControl.Appearance.Options.UseFont = true;
            this.gameBonuSettingLabelControl.Location = new System.Drawing.Point(3, 3);
            this.gameBonuSettingLabelControl.Name = "gameBonuSettingLabelControl";
            this.gameBonuSettingLabelControl.Size = new System.Drawing.Size(119, 13);
            this.gameBonuSettingLabelControl.TabIndex = 0;
            this.gameBonuSettingLabelControl.Text = "Game bonus settings";
            // 
            // expireDateTimeControl
            // 
            this.expireDateTimeControl.Location = new System.Drawing.Point(14, 135);
            this.expireDateTimeControl.Margin = new System.Windows.Forms.Padding(14, 3, 3, 3);
            this.expireDateTimeControl.Name = "expireDateTimeControl";
            this.expireDateTimeControl.Size = new System.Drawing.Size(450, 30);
            this.expireDateTimeControl.TabIndex = 38;
            // 
            // releaseBonusFlowLayoutPanel
            // 
            this.releaseBonusFlowLayoutPanel.AutoSize = true;
            this.releaseBonusFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.releaseBonusFlowLayoutPanel.Controls.Add(this.cpRakeButtonsPanelControl);
            this.releaseBonusFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.releaseBonusFlowLayoutPanel.Location = new System.Drawing.Point(3, 104);
            this.releaseBonusFlowLayoutPanel.Name = "releaseBonusFlowLayoutPanel";
            this.releaseBonusFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.releaseBonusFlowLayoutPanel.Size = new System.Drawing.Size(282, 25);
            this.releaseBonusFlowLayoutPanel.TabIndex = 44;
            this.releaseBonusFlowLayoutPanel.WrapContents = false;
            // 
            // cpRakeButtonsPanelControl
            // 
            this.cpRakeButtonsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cpRakeButtonsPanelControl.Controls.Add(this.cpButton);
            this.cpRakeButtonsPanelControl.Controls.Add(this.rakeButton);
            this.cpRakeButtonsPanelControl.Controls.Add(this.releaseGameBonusCheckEdit);
            this.cpRakeButtonsPanelControl.Location = new System.Drawing.Point(9, 0);
            this.cpRakeButtonsPanelControl.Margin = new System.Windows.Forms.Padding(0);
            this.cpRakeButtonsPanelControl.Name = "cpRakeButtonsPanelControl";
            this.cpRakeButtonsPanelControl.Size = new System.Drawing.Size(273, 25);
            this.cpRakeButtonsPanelControl.TabIndex = 6;
            // 
            // cpButton
            // 
            this.cpButton.GroupIndex = 0;
            this.cpButton.Location = new System.Drawing.Point(192, 2);
            this.cpButton.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cpButton.MaximumSize = new System.Drawing.Size(36, 20);
            this.cpButton.MinimumSize = new System.Drawing.Size(36, 20);
            this.cpButton.Name = "cpButton";
            this.cpButton.Size = new System.Drawing.Size(36, 20);
            this.cpButton.TabIndex = 4;
            this.cpButton.TabStop = false;
            this.cpButton.Text = "CP";
            // 
            // rakeButton
            // 
            this.rakeButton.GroupIndex = 0;
            this.rakeButton.Location = new System.Drawing.Point(232, 2);
            this.rakeButton.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.rakeButton.MaximumSize = new System.Drawing.Size(36, 20);
            this.rakeButton.MinimumSize = new System.Drawing.Size(36, 20);
            this.rakeButton.Name = "rakeButton";
            this.rakeButton.Size = new System.Drawing.Size(36, 20);
            this.rakeButton.TabIndex = 5;
            this.rakeButton.TabStop = false;
            this.rakeButton.Text = "Rake";
            // 
            // releaseGameBonusCheckEdit
            // 
            this.releaseGameBonusCheckEdit.EditValue = true;
            this.releaseGameBonusCheckEdit.Location = new System.Drawing.Point(3, 2);
            this.releaseGameBonusCheckEdit.Name = "releaseGameBonusCheckEdit";
            this.releaseGameBonusCheckEdit.Properties.AutoWidth = true;
            this.releaseGameBonusCheckEdit.Properties.Caption = "Player can release Game bonus by";
            this.releaseGameBonusCheckEdit.Size = new System.Drawing.Size(187, 19);
            this.releaseGameBonusCheckEdit.TabIndex = 3;
            // 
            // gameFilterPanelControl
            // 
            this.gameFilterPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gameFilterPanelControl.Controls.Add(this.gamesAccessRulesControl);
            this.gameFilterPanelControl.Controls.Add(this.gamesFilterLabelControl);
            this.gameFilterPanelControl.Location = new System.Drawing.Point(10, 77);
            this.gameFilterPanelControl.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.gameFilterPanelControl.Name = "gameFilterPanelControl";
            this.gameFilterPanelControl.Size = new System.Drawing.Size(417, 24);
            this.gameFilterPanelControl.TabIndex = 46;
            // 
            // gamesAccessRulesControl
            // 
            this.gamesAccessRulesControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gamesAccessRulesControl.Location = new System.Drawing.Point(69, 0);
            this.gamesAccessRulesControl.Name = "gamesAccessRulesControl";
            this.gamesAccessRulesControl.OnSelectedItemChanged = null;
            this.gamesAccessRulesControl.Size = new System.Drawing.Size(330, 25);
            this.gamesAccessRulesControl.TabIndex = 37;
            // 
            // gamesFilterLabelControl
            // 
            this.gamesFilterLabelControl.Location = new System.Drawing.Point(5, 5);
            this.gamesFilterLabelControl.Name = "gamesFilterLabelControl";
            this.gamesFilterLabelControl.Size = new System.Drawing.Size(57, 13);
            this.gamesFilterLabelControl.TabIndex = 40;
            this.gamesFilterLabelControl.Text = "Games filter";
            // 
            // descriptionPanelControl
            // 
            this.descriptionPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.descriptionPanelControl.Controls.Add(this.descriptionTabControl);
            this.descriptionPanelControl.Controls.Add(this.descriptionLabelControl);
            this.descriptionPanelControl.Location = new System.Drawing.Point(10, 19);
            this.descriptionPanelControl.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.descriptionPanelControl.Name = "descriptionPanelControl";
            this.descriptionPanelControl.Size = new System.Drawing.Size(417, 58);
            this.descriptionPanelControl.TabIndex = 46;
            // 
            // descriptionTabControl
            // 
            this.descriptionTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.descriptionTabControl.Location = new System.Drawing.Point(69, 5);
            this.descriptionTabControl.Name = "descriptionTabControl";
            this.descriptionTabControl.Size = new System.Drawing.Size(330, 51);
            this.descriptionTabControl.TabIndex = 1;
            this.descriptionTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(324, 23);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(324, 23);
            this.xtraTabPage2.Text = "xtraTabPage2";
            // 
            // descriptionLabelControl
            // 
            this.descriptionLabelControl.Location = new System.Drawing.Point(5, 35);
            this.descriptionLabelControl.Name = "descriptionLabelControl";
            this.descriptionLabelControl.Size = new System.Drawing.Size(53, 13);
            this.descriptionLabelControl.TabIndex = 39;
            this.descriptionLabelControl.Text = "Description";
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoSize = true;
            this.flowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel.Controls.Add(this.gameBonuSettingLabelControl);
            this.flowLayoutPanel.Controls.Add(this.descriptionPanelControl);
            this.flowLayoutPanel.Controls.Add(this.gameFilterPanelControl);
            this.flowLayoutPanel.Controls.Add(this.payoutHintPanelControl);
            this.flowLayoutPanel.Controls.Add(this.releaseBonusFlowLayoutPanel);
            this.flowLayoutPanel.Controls.Add(this.expireDateTimeControl);
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel.Location = new System.Drawing.Point(-1, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(467, 168);
            this.flowLayoutPanel.TabIndex = 47;
            this.flowLayoutPanel.WrapContents = false;
            // 
            // payoutHintPanelControl
            // 
            this.payoutHintPanelControl.AutoSize = true;
            this.payoutHintPanelControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.payoutHintPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.payoutHintPanelControl.Controls.Add(this.payoutHintLabelControl);
            this.payoutHintPanelControl.Location = new System.Drawing.Point(18, 103);
            this.payoutHintPanelControl.Margin = new System.Windows.Forms.Padding(18, 0, 0, 0);
            this.payoutHintPanelControl.Name = "payoutHintPanelControl";
            this.payoutHintPanelControl.Size = new System.Drawing.Size(105, 17);
            this.payoutHintPanelControl.TabIndex = 46;
            // 
            // payoutHintLabelControl
            // 
            this.payoutHintLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.payoutHintLabelControl.Appearance.Options.UseFont = true;
            this.payoutHintLabelControl.Location = new System.Drawing.Point(5, 3);
            this.payoutHintLabelControl.Name = "payoutHintLabelControl";
            this.payoutHintLabelControl.Size = new System.Drawing.Size(97, 11);
            this.payoutHintLabelControl.TabIndex = 40;
            this.payoutHintLabelControl.Text = "payoutHintLabelControl";
            // 
            // GameBonusSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "GameBonusSettingsControl";
            this.Size = new System.Drawing.Size(470, 171);
            this.releaseBonusFlowLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cpRakeButtonsPanelControl)).EndInit();
            this.cpRakeButtonsPanelControl.ResumeLayout(false);
            this.cpRakeButtonsPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.releaseGameBonusCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameFilterPanelControl)).EndInit();
            this.gameFilterPanelControl.ResumeLayout(false);
            this.gameFilterPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionPanelControl)).EndInit();
            this.descriptionPanelControl.ResumeLayout(false);
            this.descriptionPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionTabControl)).EndInit();
            this.descriptionTabControl.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.payoutHintPanelControl)).EndInit();
            this.payoutHintPanelControl.ResumeLayout(false);
            this.payoutHintPanelControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private IContainer components;
        private LabelControl gameBonuSettingLabelControl;
        private XtraTabControl descriptionTabControl;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private ComboBoxViewControl gamesAccessRulesControl;
        /// <summary>
        /// Shows the expiration period and time, with its edits registered through InitEdit in the
        /// constructor.
        /// </summary>
        private ExpireDateTimeControl expireDateTimeControl;
        private LabelControl descriptionLabelControl;
        private LabelControl gamesFilterLabelControl;
        /// <summary>
        /// Unlike the other designer fields, this one is public; its CheckedChanged drives
        /// EnableReleaseGameBonus.
        /// </summary>
        public  CheckEdit releaseGameBonusCheckEdit;
        private CheckButton rakeButton;
        private CheckButton cpButton;
        private PanelControl descriptionPanelControl;
        private PanelControl gameFilterPanelControl;
        /// <summary>
        /// Holds the CP/Rake button row from the designer plus the two release controls added in
        /// SetGameBonusReleaseControls.
        /// </summary>
        private FlowLayoutPanel releaseBonusFlowLayoutPanel;
        private FlowLayoutPanel flowLayoutPanel;
        private PanelControl cpRakeButtonsPanelControl;
        private LabelControl payoutHintLabelControl;
        private PanelControl payoutHintPanelControl;
    }
}
