/*
 * Lets the user create, edit or view one promotion bonus setting. The constructor builds one
 * editor control for each bonus type available in the bean, stacks them all in one panel, and
 * fills the type combo. Selecting a type in the combo shows that type's editor and sets the help
 * tooltip. On load, the form's size, title and read-only state follow the bean's operation type.
 * Save validates the selected editor, has it write into its settings bean, and passes the
 * resulting bonus setting to the bean's Save callback. The selected type must always have an entry
 * in controlsDictionary, because every handler looks its editor up there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.FlatAmount;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.OfflinePrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PlayerGroup;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PrizePool;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize.Template;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.UpgradeCompPointsLevel;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    internal class BonusSettingForm : BaseForm
    {
        /// <summary>
        /// One editor per available bonus type, keyed by the type GUID. The selection handler, Save
        /// and SetReadonly all index this with the selected type, so a type with no entry throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly IDictionary<BLBaseGUID, BasePromoBonusControl> controlsDictionary;
        /// <summary>
        /// Supplies the available types, one lock-settings bean per type, the operation type and
        /// the Save callback. Save writes the chosen type back into SelectedPromoBonusType.
        /// </summary>
        private readonly PromoRewardsBean bean;
        /// <summary>
        /// Combo items built from AvailableBonusSettingTypes. The SelectedBonusBonusType setter
        /// uses SelectedKey on these items to map a GUID to its combo item.
        /// </summary>
        private readonly ComboDictionaryItems<BLBaseGUID> bonusSettingTypeItems;

        private const string ADD_BONUS = "Add bonus";
        private const string EDIT_BONUS = "Edit bonus";

        private IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl;
        private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
        private DevExpress.XtraEditors.SimpleButton saveSimpleButton;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider;
        private DevExpress.XtraEditors.PanelControl panelControl;
        private DevExpress.XtraEditors.ComboBoxEdit bonusTypeComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl payBonusLabelControl;
        private DevExpress.XtraEditors.LabelControl helpLabelControl;

        /// <summary>
        /// Used only through the public constructor's this() call, so the designer components exist
        /// before that constructor's body uses validationProvider, panelControl and the combo.
        /// </summary>
        private BonusSettingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// repository is passed only to the random-prize editor. Every key in
        /// AvailableBonusSettingTypes must match one of the branches below, or construction throws.
        /// </summary>
        public BonusSettingForm(PromoRewardsBean bean, RandomPrizeTemplateRepository repository) : this()
        {
            this.bean = bean;
            controlsDictionary = new Dictionary<BLBaseGUID, BasePromoBonusControl>();
            var serverBonusSettingTypes = bean.BonusSettingTypes;
            foreach (var bonusSettingType in bean.AvailableBonusSettingTypes.Keys)
            {
                BasePromoBonusControl control;
                if (bonusSettingType.Equals(serverBonusSettingTypes.FlatAmount))
                {
                    control = new FlatAmountBonusSettingControl();
                }
                else if (bonusSettingType.Equals(serverBonusSettingTypes.PercentOfDeposit))
                {
                    control = new PercentOfDepositBonusSettingControl();
                }
                else if (bonusSettingType.Equals(serverBonusSettingTypes.TicketToSettings))
                {
                    // Both ticket types share TicketBonusSettingControl and differ only in the
                    // inner control passed to it.
                    control = new TicketBonusSettingControl(new TicketToTournamentSettingControl());
                }
                else if (bonusSettingType.Equals(serverBonusSettingTypes.TicketToTournament))
                {
                    control = new TicketBonusSettingControl(new TicketToSpecificTournamentControl());
                }
                else if (bonusSettingType.Equals(serverBonusSettingTypes.UpgradeCpLevel))
                {
                    control = new UpgradeCompPointsLevelBonusSettingControl();
                }
                else if (bonusSettingType.Equals(serverBonusSettingTypes.FlatAmountProportionalToLbp))
                {
                    control = new PartOfLbpBonusSettingControl();
                }
                else if (bonusSettingType.Equals(serverBonusSettingTypes.OfflinePrize))
                {
                    control = new OfflinePrizeBonusSettingControl();
                }
                else if (bonusSettingType.Equals(serverBonusSettingTypes.PrizePoolProportionalToLbp) ||
                    bonusSettingType.Equals(serverBonusSettingTypes.PrizePoolEqually))
                {
                    control = new PrizePoolBonusSettingControl();
                }
                else if (bonusSettingType.Equals(serverBonusSettingTypes.IncludeToGroup))
                {
                    control = new PlayerGroupControl(onInclusion: true);
                }
                else if (bonusSettingType.Equals(serverBonusSettingTypes.ExcludeFromGroup))
                {
                    control = new PlayerGroupControl(onInclusion: false);
                }
                else if (bonusSettingType.Equals(serverBonusSettingTypes.RandomPrize))
                {
                    control = RandomPrizeBonusSettingControl.Create(repository);
                }
                else
                {
                    throw new TorsatraException("Unsupported bonus setting type: " + bonusSettingType);
                }
                // The validation provider is attached first, then the control is initialised with
                // the shared bean and this type's own lock-settings bean. BonusLockSettingsBeans
                // must hold an entry for every available type, or the indexer throws.
                control.SetValidationProvider(validationProvider);
                control.Init(bean, bean.BonusLockSettingsBeans[bonusSettingType]);
                controlsDictionary.Add(bonusSettingType, control);
                // Every editor fills the same panel. The selection handler hides all but the
                // selected one, so only that editor is visible.
                panelControl.Controls.Add(control);
                control.Dock = DockStyle.Fill;
            }
            bonusSettingTypeItems = ComboHelper.CreateComboDictionaryItems(bean.AvailableBonusSettingTypes);
            ComboHelper.AddComboDictionaryItems(bonusSettingTypeItems, bonusTypeComboBoxEdit);
            // Set only after controlsDictionary is full, because changing the combo selection can
            // raise SelectedValueChanged, and that handler indexes the dictionary.
            SelectedBonusBonusType = bean.SelectedPromoBonusType;
            DevExpressControlHelper.IncludeBarManager(this);
        }

        /// <summary>
        /// The getter reads the Key of the combo's selected item. With no item selected the cast
        /// yields null, and reading Key throws.
        /// </summary>
        private BLBaseGUID SelectedBonusBonusType
        {
            get
            {
                return ((ComboDictionaryItem<BLBaseGUID>) bonusTypeComboBoxEdit.SelectedItem).Key;
            }

            set
            {
                // The GUID is mapped to its combo item through bonusSettingTypeItems before the
                // combo is selected.
                bonusSettingTypeItems.SelectedKey = value;
                bonusTypeComboBoxEdit.SelectedItem = bonusSettingTypeItems.SelectedItem;
            }
        }

        private void BonusSettingForm_Load(object sender, EventArgs e)
        {
            // Without the locked-bonuses feature the form shrinks to 29/50 of its height using
            // integer math, so a height of 600 becomes 600*29/50 = 348. This runs before
            // MinimumSize is taken, so the reduced size becomes the minimum.
            if (!bean.LockedBonusesFeatureEnabled)
            {
                Height = Height * 29 / 50;
            }
            MinimumSize = new Size(Width, Height);
            var operationType = bean.OperationType;
            switch (operationType)
            {
                case OperationType.Create:
                    Text = ADD_BONUS;
                    break;
                case OperationType.Edit:
                    Text = EDIT_BONUS;
                    break;
                // View mode makes the editors read-only, hides Save and relabels Cancel as
                // "Close", so the form can only be dismissed.
                case OperationType.View:
                    Text = "View bonus";
                    SetReadonly();
                    saveSimpleButton.Visible = false;
                    cancelSimpleButton.Text = "Close";
                    break;
                // Any OperationType other than Create, Edit or View stops loading with an
                // exception.
                default: throw new TorsatraException("Unsupported bonus type: " + operationType);
            }
        }

        /// <summary>
        /// Applies the read-only helper to the whole group control. The extra SetReadonly call
        /// reaches only the editor selected at that moment, and only if it is a
        /// PromoBonusLockSettingsControl.
        /// </summary>
        private void SetReadonly()
        {
            DevExpressControlHelper.SetReadonly(groupControl);
            if (controlsDictionary[SelectedBonusBonusType] is PromoBonusLockSettingsControl promoBonusLockSettingsControl)
            {
                promoBonusLockSettingsControl.SetReadonly();
            }
        }

        private void bonusTypeComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            foreach (Control control in panelControl.Controls)
            {
                // Compares each panel child with the selected type's editor, so only that editor
                // stays visible and all others are hidden.
                control.Visible = control.Equals(controlsDictionary[SelectedBonusBonusType]);
            }
            var serverTypes = bean.BonusSettingTypes;

            string tooltipText;
            if (serverTypes.FlatAmount.Equals(SelectedBonusBonusType))
            {
                tooltipText = "The amount of bonus is fixed";
            }
            else if (serverTypes.FlatAmountProportionalToLbp.Equals(SelectedBonusBonusType))
            {
                tooltipText = "The amount of prize is in proportion to LBP earned by player and calculated based on \"Rate for 1 LBP\" value";
            }
            else if (serverTypes.PercentOfDeposit.Equals(SelectedBonusBonusType))
            {
                tooltipText = "The amount of bonus is calculated based on a percentage of the deposit made by player";
                // This local shadows the field. The cast requires the percent-of-deposit lock bean
                // to be a PercentOfDepositBonusSettingBean. Exchange rates are loaded each time
                // this type is selected while DepositMaxBonusAmountEnabled is false.
                var bean = (PercentOfDepositBonusSettingBean) this.bean.BonusLockSettingsBeans[SelectedBonusBonusType];
                if (!bean.DepositMaxBonusAmountEnabled)
                {
                    bean.LoadExchangeRates();
                }
            }
            else if (serverTypes.PrizePoolEqually.Equals(SelectedBonusBonusType))
            {
                tooltipText = "The amount of prize is equal for each player and calculated based on prize pool amount and number of contest participants";
            }
            else if (serverTypes.PrizePoolProportionalToLbp.Equals(SelectedBonusBonusType))
            {
                tooltipText = "The amount of prize is in proportion to LBP earned by player and calculated based on prize pool amount and number of contest participants";
            }
            else if (serverTypes.TicketToSettings.Equals(SelectedBonusBonusType))
            {
                tooltipText = "Bonus is given as ticket leading to tournament setting";
            }
            else if (serverTypes.TicketToTournament.Equals(SelectedBonusBonusType))
            {
                tooltipText = "Bonus is given as ticket leading to specific tournament instance";
            }
            else if (serverTypes.UpgradeCpLevel.Equals(SelectedBonusBonusType))
            {
                tooltipText = "Bonus is given as upgrading of current player level";
            }
            else if (serverTypes.RandomPrize.Equals(SelectedBonusBonusType))
            {
                tooltipText = "Bonus is chosen randomly from bonuses list according to given probability";
            }
            else if (serverTypes.OfflinePrize.Equals(SelectedBonusBonusType))
            {
                tooltipText = "Bonus is given as abstract prize with no value";
            }
            else if (serverTypes.IncludeToGroup.Equals(SelectedBonusBonusType))
            {
                tooltipText = "Bonus is visible only to administrators and used to include player to Player group";
            }
            else if (serverTypes.ExcludeFromGroup.Equals(SelectedBonusBonusType))
            {
                tooltipText = "Bonus is visible only to administrators and used to exclude player from Player group";
            }
            else
            {
                // A selected type with no branch here throws, the same as in the constructor and
                // the help handler.
                throw new TorsatraException(string.Format("Unknown bonus type: {0}", SelectedBonusBonusType));
            }
            // Every type's tooltip ends with the same help hint, because clicking the label opens
            // that type's help page.
            helpLabelControl.ToolTip = tooltipText + "\nClick to open help page";
        }

        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            // Validation runs in two stages: first the provider, which skips hidden editors, then
            // the selected editor's own checks. If either fails, the form stays open and nothing
            // is saved.
            if (!validationProvider.Validate())
            {
                return;
            }
            var selectedControl = controlsDictionary[SelectedBonusBonusType];
            if (!selectedControl.ValidateControls())
            {
                return;
            }
            // The editor must save first, so its values are in the lock-settings bean before
            // BonusSetting is read from it below.
            selectedControl.Save();
            bean.SelectedPromoBonusType = SelectedBonusBonusType;
            var bonusSetting = bean.BonusLockSettingsBeans[SelectedBonusBonusType].BonusSetting;
            // If no Save callback is set, the form simply closes and the setting is not passed
            // anywhere.
            bean.Save?.Invoke(bonusSetting);
            Close();
        }

        private void cancelSimpleButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the help page for the selected type, using the base URL from bean.WebDocPageUrl.
        /// An unmatched type throws.
        /// </summary>
        private void helpLabelControl_Click(object sender, EventArgs e)
        {
            var serverTypes = bean.BonusSettingTypes;
            if (serverTypes.FlatAmount.Equals(SelectedBonusBonusType))
            {
                WebDocPages.DOCS_URL_PROMO_BONUS_FLAT_AMOUNT.Open(bean.WebDocPageUrl);
            }
            else if (serverTypes.FlatAmountProportionalToLbp.Equals(SelectedBonusBonusType))
            {
                WebDocPages.DOCS_URL_PROMO_BONUS_FLAT_AMOUNT_PROPORTIONAL_TO_LBP.Open(bean.WebDocPageUrl);
            }
            else if (serverTypes.PercentOfDeposit.Equals(SelectedBonusBonusType))
            {
                WebDocPages.DOCS_URL_PROMO_BONUS_PERCENT_OF_DEPOSIT.Open(bean.WebDocPageUrl);
            }
            else if (serverTypes.PrizePoolEqually.Equals(SelectedBonusBonusType))
            {
                WebDocPages.DOCS_URL_PROMO_BONUS_PRIZE_POOL_EQUALLY.Open(bean.WebDocPageUrl);
            }
            else if (serverTypes.PrizePoolProportionalToLbp.Equals(SelectedBonusBonusType))
            {
                WebDocPages.DOCS_URL_PROMO_BONUS_PRIZE_POOL_PROPORTIONAL_TO_LBP.Open(bean.WebDocPageUrl);
            }
            else if (serverTypes.TicketToSettings.Equals(SelectedBonusBonusType))
            {
                WebDocPages.DOCS_URL_PROMO_BONUS_TICKET_TO_TOURNAMENT_SETTING.Open(bean.WebDocPageUrl);
            }
            else if (serverTypes.TicketToTournament.Equals(SelectedBonusBonusType))
            {
                WebDocPages.DOCS_URL_PROMO_BONUS_TICKET_TO_SPECIFIC_TOURNAMENT.Open(bean.WebDocPageUrl);
            }
            else if (serverTypes.UpgradeCpLevel.Equals(SelectedBonusBonusType))
            {
                WebDocPages.DOCS_URL_PROMO_BONUS_LEVEL.Open(bean.WebDocPageUrl);
            }
            else if (serverTypes.RandomPrize.Equals(SelectedBonusBonusType))
            {
                WebDocPages.DOCS_URL_PROMO_BONUS_RANDOM_PRIZE.Open(bean.WebDocPageUrl);
            }
            else if (serverTypes.OfflinePrize.Equals(SelectedBonusBonusType))
            {
                WebDocPages.DOCS_URL_PROMO_BONUS_OFFLINE_PRIZE.Open(bean.WebDocPageUrl);
            }
            else if (serverTypes.IncludeToGroup.Equals(SelectedBonusBonusType))
            {
                WebDocPages.DOCS_URL_PROMO_BONUS_INCLUDE_TO_GROUP.Open(bean.WebDocPageUrl);
            }
            else if (serverTypes.ExcludeFromGroup.Equals(SelectedBonusBonusType))
            {
                WebDocPages.DOCS_URL_PROMO_BONUS_EXCLUDE_FROM_GROUP.Open(bean.WebDocPageUrl);
            }
            else
            {
                throw new TorsatraException(string.Format("Unknown bonus type: {0}", SelectedBonusBonusType));
            }
        }

        /// <summary>
        /// components owns the validation provider, so disposing it here releases the provider as
        /// well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. ValidateHiddenControls is set to false, so the editors of unselected
        /// types are not checked when Save is clicked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl = new DevExpress.XtraEditors.GroupControl();
            this.helpLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.panelControl = new DevExpress.XtraEditors.PanelControl();
            this.bonusTypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.payBonusLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.validationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl.Controls.Add(this.helpLabelControl);
            this.groupControl.Controls.Add(this.panelControl);
            this.groupControl.Controls.Add(this.bonusTypeComboBoxEdit);
            this.groupControl.Controls.Add(this.payBonusLabelControl);
            this.groupControl.Location = new System.Drawing.Point(12, 12);
            this.groupControl.Margin = new System.Windows.Forms.Padding(4);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new System.Drawing.Size(446, 504);
            this.groupControl.TabIndex = 0;
            this.groupControl.Text = "Bonuses";
            // 
            // helpLabelControl
            // 
            this.helpLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.helpLabelControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpLabelControl.ImageOptions.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.knowledgebasearticle;
            this.helpLabelControl.Location = new System.Drawing.Point(292, 30);
            this.helpLabelControl.Name = "helpLabelControl";
            this.helpLabelControl.Size = new System.Drawing.Size(19, 19);
            this.helpLabelControl.TabIndex = 4;
            this.helpLabelControl.Click += new System.EventHandler(this.helpLabelControl_Click);
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl.Location = new System.Drawing.Point(9, 52);
            this.panelControl.Margin = new System.Windows.Forms.Padding(4);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(431, 446);
            this.panelControl.TabIndex = 3;
            // 
            // bonusTypeComboBoxEdit
            // 
            this.bonusTypeComboBoxEdit.Location = new System.Drawing.Point(79, 28);
            this.bonusTypeComboBoxEdit.Name = "bonusTypeComboBoxEdit";
            this.bonusTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bonusTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bonusTypeComboBoxEdit.Size = new System.Drawing.Size(207, 20);
            this.bonusTypeComboBoxEdit.TabIndex = 1;
            this.bonusTypeComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.bonusTypeComboBoxEdit_SelectedValueChanged);
            // 
            // payBonusLabelControl
            // 
            this.payBonusLabelControl.Location = new System.Drawing.Point(9, 31);
            this.payBonusLabelControl.Name = "payBonusLabelControl";
            this.payBonusLabelControl.Size = new System.Drawing.Size(64, 13);
            this.payBonusLabelControl.TabIndex = 0;
            this.payBonusLabelControl.Text = "Pay bonus as";
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelSimpleButton.Location = new System.Drawing.Point(383, 528);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.cancelSimpleButton.TabIndex = 2;
            this.cancelSimpleButton.Text = "Cancel";
            this.cancelSimpleButton.Click += new System.EventHandler(this.cancelSimpleButton_Click);
            // 
            // saveSimpleButton
            // 
            this.saveSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveSimpleButton.Location = new System.Drawing.Point(300, 528);
            this.saveSimpleButton.Name = "saveSimpleButton";
            this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.saveSimpleButton.TabIndex = 1;
            this.saveSimpleButton.Text = "Save";
            this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
            // 
            // validationProvider
            // 
            this.validationProvider.ValidateHiddenControls = false;
            // 
            // BonusSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 563);
            this.Controls.Add(this.cancelSimpleButton);
            this.Controls.Add(this.saveSimpleButton);
            this.Controls.Add(this.groupControl);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.Name = "BonusSettingForm";
            this.Text = "BonusSettingForm";
            this.Load += new System.EventHandler(this.BonusSettingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.groupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
