/*
 * Edits one bad beat jackpot through a bean that owns the data: the bean-taking constructor hands
 * the bean two callbacks, and the bean drives the form through them. OnLoad copies the bean's
 * JackpotSettings and BadBeatJackpotSettings into the controls and sets the title and read-only
 * state by operation type. saveButton_Click validates, writes the control values back into those
 * same settings objects, disables Save and invokes bean.Save; the bean then calls OnSave, which
 * closes the form or enables Save again. The payout-by-table-stake grid shows the bean's payout
 * percent rows for the wallet chosen in the payout wallet combo, and Add range and the delete link
 * change that collection and rebind the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    /// <summary>
    /// Form with details of the <see cref="IPokerBadBeatJackpot"/> jackpot actions and detail settings.
    /// </summary>
    internal class BadBeatJackpotForm : BaseForm
    {
        /// <summary>
        /// Limit the usages of magic numbers.
        /// </summary>
        private const decimal MIN_PERCENT_REVENUE = 0m;

        /// <summary>
        /// Limit the usages of magic numbers.
        /// </summary>
        private const decimal MIN_FOR_EVERY_POT = 0.02m;

        /// <summary>
        /// Limit the usages of magic numbers.
        /// </summary>
        private const decimal MIN_HIGH_STAKE = 0.01m;

        /// <summary>
        /// Limit the usages of magic numbers.
        /// </summary>
        private const decimal MIN_PAYOUT_PERCENT = 0.01m;

        /// <summary>
        /// Limit the usages of magic numbers.
        /// </summary>
        private const decimal MAX_PAYOUT_PERCENT = 100m;

        /// <summary>
        /// Limit the usages of magic numbers.
        /// </summary>
        private const int MIN_ACTIVE_PLAYERS = 2;

        /// <summary>
        /// Limit the usages of magic numbers.
        /// </summary>
        private const int MAX_ACTIVE_PLAYERS = 10;

        /// <summary>
        /// Bean responsible for processing <see cref="BadBeatJackpotBean"/> related events.
        /// </summary>
        private readonly BadBeatJackpotBean bean;

        #region form components
        /// <summary>
        /// Container that owns the two validation providers created in InitializeComponent; Dispose
        /// releases it.
        /// </summary>
        private IContainer components;
        private TextEdit currentJackpotAmountTextEdit;
        private SpinEdit badBeatHandSpinEdit;
        private TextEdit maxFeeTextEdit;
        private TextEdit paidJackpotFeeTextEdit;
        private TextEdit forEveryPotTextEdit;
        private TextEdit minRakeTextEdit;
        private SpinEdit minActivePlayersSpinEdit;
        private SimpleButton saveButton;
        private SimpleButton closeButton;
        private SpinEdit houseRevenueSpinEdit;
        private SpinEdit restPlayersSpinEdit;
        private SpinEdit winnerHandSpinEdit;
        /// <summary>
        /// Main validation provider; it is the only one checked by the Save button, so its rules
        /// decide whether saving proceeds.
        /// </summary>
        private DXValidationProvider dxValidationProvider;
        private LabelControl minRakeWalletLabelControl;
        private LabelControl paidJackpotLabelControl;
        private LabelControl forEveryPotWalletLabelControl;
        private LabelControl maxFeeWalletLabelControl;
        private LabelControl amountWalletLabelControl;
        private TextEdit jackpotNameEdit;
        private LabelControl badBeatHandPercentLabelControl;
        private LabelControl winnerHandPercentLabelControl;
        private LabelControl restPlayersPercentLabelControl;
        private LabelControl houseRevenuePercentLabelControl;
        private SimpleButton addRangeSimpleButton;
        private LabelControl andHigherLabelControl;
        private LabelControl payPercentOfJackpotLabelControl;
        private LabelControl tablesHighStakeLabelControl;
        private SpinEdit payPercentOfJackpotSpinEdit;
        private TextEdit tablesHighStakeTextEdit;
        private CheckEdit differPayoutsByTableStakeCheckEdit;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private GridColumn minHighStakeGridColumn;
        private GridColumn percentToPayGridColumn;
        private GridColumn deleteGridColumn;
        private RepositoryItemHyperLinkEdit deleteRepositoryItemHyperLinkEdit;
        /// <summary>
        /// Separate provider used only by Add range, so an empty table-stake input never blocks
        /// saving the jackpot itself.
        /// </summary>
        private DXValidationProvider payoutByTableStakeWalletsDxValidationProvider;
        private PanelControl differPayoutsByTableStakePayoutPanelControl;
        private RepositoryItemSpinEdit minHighStakeRepositoryItemSpinEdit;
        private RepositoryItemSpinEdit percentToPayRepositoryItemSpinEdit;
        private LabelControl payoutsForParticipantsLabelControl;
        private LabelControl jackpotNameLabelControl;
        private LabelControl walletLabelControl;
        private LabelControl currentJackpotAmountLabelControl;
        private GroupControl generalGroupControl;
        private GroupControl feeStructureGroupControl;
        private LabelControl maxFeeLabelControl;
        private LabelControl paidJackpotFeeLabelControl;
        private LabelControl forEveryPoLabelControl;
        private GroupControl requirementsGroupControl;
        private LabelControl minRakeLabelControl;
        private LabelControl minCombinationLabelControl;
        private LabelControl minActivePlayersLabelControl;
        private GroupControl payoutSettingsGroupControl;
        private LabelControl newJackpotLabellabelControl;
        private LabelControl restPlayersLabelControl;
        private LabelControl houseRevenueLabelControl;
        private LabelControl winnerHandLabelControl;
        private LabelControl badBeatHandLabelControl;
        private HorizontalSeparator horizontalSeparator;
        private LabelControl newJackpotLabelControl;
        private FlowLayoutPanel newJackpotFlowLayoutPanel;
        private LabelControl newJackpotPercentLabelControl;
        private LabelControl gameTypeLabelControl;
        private ComboBoxEdit gameTypeComboBoxEdit;
        private HyperlinkLabelControl helpHyperlinkLabelControl;
        private LabelControl otherPlayersLabelControl;
        private LabelControl otherPlayersPercentLabelControl;
        private SpinEdit otherPlayersSpinEdit;
        private LabelControl restrictionsLabelControl;
        /// <summary>
        /// Refilled by GameTypeChanged each time the game type changes, so its items always belong
        /// to the current game type.
        /// </summary>
        private GroupedComboBoxControl minCombinationComboBoxEdit;
        private GroupedComboBoxControl walletGroupedComboBoxControl;
        /// <summary>
        /// Chooses which wallet's payout percent rows the grid shows and edits; it is hidden when
        /// the bean offers one wallet or fewer.
        /// </summary>
        private ComboBoxEdit payoutWalletsComboBoxEdit;
        private FlowLayoutPanel flowLayoutPanel;
        private CheckEdit pocketCardsInTop3ofFullHouseCheckEdit;
        private LabelControl initialLabelControl;
        private LabelControl initialWalletLabelControl;
        private TextEdit initialMinAmountTextEdit;
        private SeparatorControl separatorControl1;
        #endregion form components

        #region constructor

        /// <summary>
        /// Creates a new instance of <see cref="BadBeatJackpotForm"/>">.
        /// </summary>
        private BadBeatJackpotForm()
        {
            // Must run first, because every statement below works on controls this call creates.
            this.InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            // One currency mask is shared by the money fields; the paid jackpot fee gets its own
            // Currency4 mask instead.
            ValidityData mask = LocalValidityMasks.Currency;
            this.currentJackpotAmountTextEdit.SetTextEditMask(mask);
            this.initialMinAmountTextEdit.SetTextEditMask(mask);
            this.minRakeTextEdit.SetTextEditMask(mask);
            this.forEveryPotTextEdit.SetTextEditMask(mask);
            this.paidJackpotFeeTextEdit.SetTextEditMask(LocalValidityMasks.Currency4);
            this.maxFeeTextEdit.SetTextEditMask(mask);
            this.tablesHighStakeTextEdit.SetTextEditMask(mask);
            // The grid's stake editor gets the same currency mask as the stake input below the
            // grid, so typed and stored stakes look alike.
            this.minHighStakeRepositoryItemSpinEdit.SetTextEditMask(mask, false, false);
            ValidityData percentMask = LocalValidityMasks.Percent2;
            this.badBeatHandSpinEdit.SetTextEditMask(percentMask);
            this.winnerHandSpinEdit.SetTextEditMask(percentMask);
            this.restPlayersSpinEdit.SetTextEditMask(percentMask);
            this.otherPlayersSpinEdit.SetTextEditMask(percentMask);
            this.houseRevenueSpinEdit.SetTextEditMask(percentMask);
            this.payPercentOfJackpotSpinEdit.SetTextEditMask(percentMask);
            this.minActivePlayersSpinEdit.SetTextEditMask(LocalValidityMasks.Integer2);
            // Keeps the player count between 2 and 10; the spin edit will not accept values
            // outside this range.
            this.minActivePlayersSpinEdit.Properties.MinValue = MIN_ACTIVE_PLAYERS;
            this.minActivePlayersSpinEdit.Properties.MaxValue = MAX_ACTIVE_PLAYERS;
            // Every payout share is capped at 100; the three participant shares must be at least
            // 0.01, while other players and house revenue may be 0.
            SetMinMaxPayoutPercent(this.badBeatHandSpinEdit, MIN_PAYOUT_PERCENT);
            SetMinMaxPayoutPercent(this.winnerHandSpinEdit, MIN_PAYOUT_PERCENT);
            SetMinMaxPayoutPercent(this.restPlayersSpinEdit, MIN_PAYOUT_PERCENT);
            SetMinMaxPayoutPercent(this.otherPlayersSpinEdit, MIN_PERCENT_REVENUE);
            SetMinMaxPayoutPercent(this.houseRevenueSpinEdit, MIN_PERCENT_REVENUE);
            // The pay-percent input and the grid's percent column share the 0.01 to 100 range, so
            // grid edits cannot go beyond what Add range accepts.
            this.payPercentOfJackpotSpinEdit.Properties.MinValue = MIN_PAYOUT_PERCENT;
            this.payPercentOfJackpotSpinEdit.Properties.MaxValue = MAX_PAYOUT_PERCENT;
            this.percentToPayRepositoryItemSpinEdit.MinValue = MIN_PAYOUT_PERCENT;
            this.percentToPayRepositoryItemSpinEdit.MaxValue = MAX_PAYOUT_PERCENT;
            this.minHighStakeRepositoryItemSpinEdit.MinValue = MIN_HIGH_STAKE;
            // Math.Pow returns a double, and the cast gives the decimal upper bound 1000000000 for
            // a row's stake.
            this.minHighStakeRepositoryItemSpinEdit.MaxValue = (decimal)Math.Pow(10, 9);
            // A stored stake of 5 displays as "5.00 and higher" under a culture that uses a dot,
            // which matches the "and higher" label beside the input.
            this.minHighStakeGridColumn.SetNumericFormatString("{0:n2} and higher");

            // validation rules
            this.dxValidationProvider.SetValidationRule(this.jackpotNameEdit, new RequiredValidationRule());
            // The pot part must be at least 0.02, while the fee and the max fee only need to be
            // positive.
            this.dxValidationProvider.SetValidationRule(this.forEveryPotTextEdit, new MinValidationRule(MIN_FOR_EVERY_POT));
            this.dxValidationProvider.SetValidationRule(this.paidJackpotFeeTextEdit, new PositiveValidationRule());
            this.dxValidationProvider.SetValidationRule(this.maxFeeTextEdit, new PositiveValidationRule());
            // This rule reads the current amount control as well, which is why both amount fields
            // re-run it from their EditValueChanged handlers.
            this.dxValidationProvider.SetValidationRule(this.initialMinAmountTextEdit, new MinJackpotAmountValidationRule(this.currentJackpotAmountTextEdit));
            // Registered on the add-range provider, not the main one, so this rule is checked only
            // when a range is added.
            this.payoutByTableStakeWalletsDxValidationProvider.SetValidationRule(this.tablesHighStakeTextEdit, new NullValidationRule());

            // The field names bind each grid column to the member of the same name on the bound
            // payout percent rows.
            this.minHighStakeGridColumn.FieldName = "MinHighStake";
            this.percentToPayGridColumn.FieldName = "PercentToPay";
            this.deleteGridColumn.FieldName = "Delete";

            // default values
            this.TablesHighStake = 0.0m;
            // These handlers are attached after all setup; they first fire in OnLoad, when the
            // game type and then the min combination are selected.
            this.gameTypeComboBoxEdit.EditValueChanged += this.GameTypeChanged;
            this.minCombinationComboBoxEdit.EditValueChanged += this.MinCombinationChanged;
        }

        /// <summary>
        /// Creates a new instance of <see cref="BadBeatJackpotForm"/>.
        /// </summary>
        /// <param name="bean"><see cref="IBean"/> to handle actions from this form. Cant be null.</param>
        public BadBeatJackpotForm(BadBeatJackpotBean bean) : this()
        {
            // The bean must not be null; the next line dereferences it.
            this.bean = bean;
            // Plain assignment replaces any callbacks set before, so the bean reports save results
            // and load requests to this form alone.
            this.bean.OnSave = this.OnSave;
            this.bean.OnLoad = this.OnLoad;
        }

        #endregion constructor

        #region properties

        /// <summary>
        /// <c>CurrentJackpotAmount</c>.
        /// </summary>
        private decimal CurrentJackpotAmount
        {
            // Unboxes EditValue directly, so the control must hold a boxed decimal; null or
            // another numeric type throws InvalidCastException or NullReferenceException.
            get => (decimal)this.currentJackpotAmountTextEdit.EditValue;
            set => this.currentJackpotAmountTextEdit.EditValue = value;
        }

        /// <summary>
        /// <c>InitialMinAmount</c>.
        /// </summary>
        private decimal InitialMinAmount
        {
            get => (decimal)this.initialMinAmountTextEdit.EditValue;
            set => this.initialMinAmountTextEdit.EditValue = value;
        }

        /// <summary>
        /// <c>BadBeatHand</c>.
        /// </summary>
        private double BadBeatHand
        {
            // SpinEdit.Value is decimal while the settings store shares as double, so each read
            // converts decimal to double and each write converts back.
            get => (double)this.badBeatHandSpinEdit.Value;
            set => this.badBeatHandSpinEdit.Value = (decimal)value;
        }

        /// <summary>
        /// <c>MaxFee</c>.
        /// </summary>
        private decimal MaxFee
        {
            get => (decimal)this.maxFeeTextEdit.EditValue;
            set => this.maxFeeTextEdit.EditValue = value;
        }

        /// <summary>
        /// <c>PaidJackpotFee</c>.
        /// </summary>
        private decimal PaidJackpotFee
        {
            get => (decimal)this.paidJackpotFeeTextEdit.EditValue;
            set => this.paidJackpotFeeTextEdit.EditValue = value;
        }

        /// <summary>
        /// <c>ForEveryPot</c>.
        /// </summary>
        private decimal ForEveryPot
        {
            get => (decimal)this.forEveryPotTextEdit.EditValue;
            set => this.forEveryPotTextEdit.EditValue = value;
        }

        /// <summary>
        /// <c>MinRake</c>.
        /// </summary>
        private decimal MinRake
        {
            get => (decimal)this.minRakeTextEdit.EditValue;
            set => this.minRakeTextEdit.EditValue = value;
        }

        /// <summary>
        /// <c>MinActivePlayers</c>.
        /// </summary>
        private int MinActivePlayers
        {
            // Uses Convert rather than a cast because the spin edit's EditValue starts as a boxed
            // decimal from InitializeComponent and may later hold an int.
            get => Convert.ToInt32(this.minActivePlayersSpinEdit.EditValue);
            set => this.minActivePlayersSpinEdit.EditValue = value;
        }

        /// <summary>
        /// <c>HouseRevenue</c>.
        /// </summary>
        private double HouseRevenue
        {
            get => (double)this.houseRevenueSpinEdit.Value;
            set => this.houseRevenueSpinEdit.Value = (decimal)value;
        }

        /// <summary>
        /// <c>RestPlayers</c>.
        /// </summary>
        private double RestPlayers
        {
            get => (double)this.restPlayersSpinEdit.Value;
            set => this.restPlayersSpinEdit.Value = (decimal)value;
        }

        /// <summary>
        /// <c>OtherPlayers</c>.
        /// </summary>
        private double OtherPlayers
        {
            get => (double)this.otherPlayersSpinEdit.Value;
            set => this.otherPlayersSpinEdit.Value = (decimal)value;
        }

        /// <summary>
        /// <c>HandWinner</c>.
        /// </summary>
        private double HandWinner
        {
            get => (double)this.winnerHandSpinEdit.Value;
            set => this.winnerHandSpinEdit.Value = (decimal)value;
        }

        /// <summary>
        /// <c>MinCombination</c>.
        /// </summary>
        private BLBaseGUID MinCombination => ComboHelper.GetSelectedKey<BLBaseGUID>(this.minCombinationComboBoxEdit);

        /// <summary>
        /// <c>PocketCardsInTop3ofFullHouse</c>.
        /// </summary>
        private bool PocketCardsInTop3ofFullHouse
        {
            get => this.pocketCardsInTop3ofFullHouseCheckEdit.Checked;
            set
            {
                // Called by MinCombinationChanged to clear the option when the selected
                // combination hides the checkbox.
                this.pocketCardsInTop3ofFullHouseCheckEdit.Checked = value;
            }
        }

        /// <summary>
        /// <c>SelectedWalletId</c>.
        /// </summary>
        private BLBaseGUID SelectedWalletId
        {
            // Both directions go through the combo item keys; setting the key raises
            // EditValueChanged, which updates the currency labels and the tooltip.
            get => ComboHelper.GetSelectedKey<BLBaseGUID>(this.walletGroupedComboBoxControl);
            set => ComboHelper.SelectItemByKey(value, this.walletGroupedComboBoxControl);
        }

        /// <summary>
        /// <c>SelectedPayoutWalletId</c>.
        /// </summary>
        private BLBaseGUID SelectedPayoutWalletId => ComboHelper.GetSelectedKey<BLBaseGUID>(this.payoutWalletsComboBoxEdit);


        /// <summary>
        /// <c>GameType</c>.
        /// </summary>
        private BLBaseGUID GameType
        {
            get => ComboHelper.GetSelectedKey<BLBaseGUID>(this.gameTypeComboBoxEdit);
            set => ComboHelper.SelectItemByKey(value, this.gameTypeComboBoxEdit);
        }

        /// <summary>
        /// Null when no wallet is selected; the text is used as the currency label beside each
        /// money field and inside the initial amount tooltip.
        /// </summary>
        private string SelectedWalletName => this.walletGroupedComboBoxControl.SelectedItem?.ToString();

        private decimal TablesHighStake
        {
            // Same unboxing rule as the other amount properties; the constructor and Add range
            // keep a decimal here.
            get => (decimal)this.tablesHighStakeTextEdit.EditValue;
            set => this.tablesHighStakeTextEdit.EditValue = value;
        }

        private decimal PayPercentOfJackpot
        {
            // Returns the spin edit's decimal as is, because BLBadBeatJackpotPayoutPercent takes a
            // decimal percent.
            get => this.payPercentOfJackpotSpinEdit.Value;
            set => this.payPercentOfJackpotSpinEdit.Value = value;
        }

        private bool DifferPayoutsByTableStakeChecked
        {
            get => this.differPayoutsByTableStakeCheckEdit.Checked;
            set => this.differPayoutsByTableStakeCheckEdit.Checked = value;
        }

        /// <summary>
        /// Asks the bean again on every access, using the current payout wallet, so Add and Remove
        /// act on whichever wallet is selected at that moment.
        /// </summary>
        private ICollection<BLBadBeatJackpotPayoutPercent> PayoutPercents => this.bean.GetPayoutPercents(this.SelectedPayoutWalletId);
        #endregion properties

        #region events

        /// <summary>
        /// Called when the bean fires an load event.
        /// </summary>
        private void OnLoad()
        {
            // These are the same settings objects that saveButton_Click later writes back into.
            BLAllBadBeatJackpotSettings data = this.bean.JackpotSettings;
            string name = data.Name;
            OperationType operationType = this.bean.OperationType;
            // Only Create, Edit and View are handled; any other operation type throws before any
            // field is filled.
            switch (operationType)
            {
                case OperationType.Create:
                    this.Text = Resources.CREATE_BAD_BEAT_JACKPOT;
                    // A new jackpot has no current amount yet, so that row is hidden and the
                    // initial amount row moves up into its place.
                    this.HideCurrentAmount();
                    // In create mode the bean can still lock the game type and wallet, for example
                    // when they are given in advance.
                    if (this.bean.GameTypeIsReadOnly)
                    {
                        this.gameTypeComboBoxEdit.Properties.ReadOnly = true;
                        this.walletGroupedComboBoxControl.ReadOnly = true;
                    }

                    break;
                case OperationType.Edit:
                    // When editing, the name, wallet and game type stay fixed; only fees,
                    // requirements and payouts can change.
                    this.jackpotNameEdit.Properties.ReadOnly = true;
                    this.walletGroupedComboBoxControl.Properties.ReadOnly = true;
                    this.gameTypeComboBoxEdit.Properties.ReadOnly = true;
                    this.Text = Resources.EDIT_BAD_BEAT_JACKPOT + " \"" + name + "\"";
                    break;
                case OperationType.View:
                    this.Text = $"View bad beat jackpot \"{name}\"";
                    // View mode locks all four groups and hides Save, leaving only Close.
                    this.generalGroupControl.SetReadonly();
                    this.feeStructureGroupControl.SetReadonly();
                    this.requirementsGroupControl.SetReadonly();
                    this.payoutSettingsGroupControl.SetReadonly();
                    this.saveButton.Visible = false;
                    break;
                default:
                    throw new TorsatraException(
                        $"Unsupported operation type: {operationType}");
            }

            // Fields are filled after the mode switch; the Money amounts are read through Value.
            this.jackpotNameEdit.Text = name;
            this.CurrentJackpotAmount = data.CurrentAmount.Value;
            this.InitialMinAmount = data.InitialMinAmount.Value;

            BLBaseGUID walletId = data.WalletId;
            IReadOnlyDictionary<BLBaseGUID, string> wallets = this.bean.Wallets;
            // The wallet items must be added before SelectedWalletId is set, so that the key can
            // be found among the combo items.
            this.walletGroupedComboBoxControl.AddItems(this.GetWalletCategoryItems());
            this.SelectedWalletId = walletId;

            // The payout wallet combo gets the flat wallet list with the jackpot's wallet
            // preselected; with one wallet it stays hidden and the grid keeps showing that
            // wallet's rows.
            ComboHelper.AddComboDictionaryItems(wallets, walletId, this.payoutWalletsComboBoxEdit);
            this.payoutWalletsComboBoxEdit.Visible = wallets.Count > 1;

            BLBadBeatJackpotSettings subdata = this.bean.BadBeatJackpotSettings;

            this.BadBeatHand = subdata.BadBeatHandPercent;
            this.MaxFee = subdata.MaxFee.Value;
            this.PaidJackpotFee = subdata.FeePerPotPart.Value;
            this.ForEveryPot = subdata.PotPart.Value;
            // Setting GameType raises GameTypeChanged, which refills the min combinations and
            // selects the first one; the saved combination is selected only after that, replacing
            // the default.
            ComboHelper.AddComboDictionaryItemsWithoutSelection(this.bean.GameTypes, this.gameTypeComboBoxEdit);
            this.GameType = subdata.GameType;
            // With no stored combination, the first entry picked by GameTypeChanged stays
            // selected.
            if (subdata.MinCombination != null)
            {
                ComboHelper.SelectItemByKey(subdata.MinCombination, this.minCombinationComboBoxEdit);
            }

            // Set after the min combination so that MinCombinationChanged has already decided
            // whether the checkbox is visible; a hidden checkbox was already forced to false.
            this.PocketCardsInTop3ofFullHouse = subdata.PocketCardsInTop3ofFullHouse;
            this.MinRake = subdata.MinRake.Value;
            this.MinActivePlayers = subdata.MinActivePlayers;
            this.HouseRevenue = subdata.HouseRevenuePercent;
            this.RestPlayers = subdata.RestPlayersPercent;
            this.OtherPlayers = subdata.OtherPlayersPercent;
            this.HandWinner = subdata.WinnerHandPercent;
            // InitializeComponent checks this box, so the CheckedChanged handler, and with it the
            // panel's enabled state, changes only when the stored value is false.
            this.DifferPayoutsByTableStakeChecked = subdata.DifferPayoutsByTableStake;
        }

        /// <summary>
        /// Hides current amount controls.
        /// </summary>
        private void HideCurrentAmount()
        {
            this.separatorControl1.Visible = false;
            this.currentJackpotAmountLabelControl.Visible = false;
            this.currentJackpotAmountTextEdit.Visible = false;
            this.amountWalletLabelControl.Visible = false;
            // Moves the initial amount row up by copying the Top values of the hidden current
            // amount controls, which keeps the gap from showing.
            this.initialLabelControl.Top = this.currentJackpotAmountLabelControl.Top;
            this.initialMinAmountTextEdit.Top = this.currentJackpotAmountTextEdit.Top;
            this.initialWalletLabelControl.Top = this.amountWalletLabelControl.Top;
        }

        private IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>> GetWalletCategoryItems()
        {
            // Turns the bean's grouped wallets into group name to item list, the shape that
            // GroupedComboBoxControl.AddItems takes.
            return this.bean.GroupedWallets.ToDictionary(keyValuePair => keyValuePair.Key, keyValuePair => GetWalletItems(keyValuePair.Value));
        }

        private static IReadOnlyList<ComboDictionaryItem<BLBaseGUID>> GetWalletItems(IReadOnlyDictionary<BLBaseGUID, string> walletTypes)
        {
            // Each key/value pair becomes one combo item, with the wallet id as key and the wallet
            // name as display text.
            return walletTypes.Select(pair => new ComboDictionaryItem<BLBaseGUID>(pair.Key, pair.Value)).ToList();
        }

        /// <summary>
        /// Sets min and max value for payout percent field.
        /// </summary>
        /// <param name="spinEdit">Control to change percent range for.</param>
        /// <param name="minValue">Minimum allowed percent.</param>
        private static void SetMinMaxPayoutPercent(SpinEdit spinEdit, decimal minValue = 0.01m)
        {
            // The upper bound is always 100; only the lower bound varies between callers.
            spinEdit.Properties.MinValue = minValue;
            spinEdit.Properties.MaxValue = 100;
        }

        private void ChangeCurrencyCode(string currencyCode)
        {
            // The selected wallet's name becomes the unit label beside every money field; the grid
            // and the table-stake input have no such label.
            this.amountWalletLabelControl.Text = currencyCode;
            this.initialWalletLabelControl.Text = currencyCode;
            this.minRakeWalletLabelControl.Text = currencyCode;
            this.forEveryPotWalletLabelControl.Text = currencyCode;
            this.paidJackpotLabelControl.Text = currencyCode;
            this.maxFeeWalletLabelControl.Text = currencyCode;
        }

        /// <summary>
        /// Disables/enables the <see cref="saveButton"/>.
        /// </summary>
        /// <param name="enable">true to enable, false other wise.</param>
        private void EnableSaving(bool enable) => this.saveButton.Enabled = enable;

        /// <summary>
        /// Calculates the jackpot percentage.
        /// </summary>
        /// <returns>Jackpot percentage</returns>
        private double CalcNewJackpot()
        {
            // Example: 10 + 20 + 30 + 5 + 15.004 = 80.004, rounded to 80.00, leaves 20 percent in
            // the jackpot; a result below zero means the shares add up to more than 100.
            return 100 - Math.Round(
                       this.BadBeatHand +
                       this.HandWinner +
                       this.RestPlayers +
                       this.OtherPlayers +
                       this.HouseRevenue,
                       2);
        }

        #endregion events

        private void OnSave(bool isLoaded)
        {
            // Invoke runs the body on the form's UI thread, so the bean may raise this callback
            // from another thread; isLoaded true closes the form, false enables Save again after
            // it was disabled on submit.
            this.Invoke((MethodInvoker)(() =>
            {
                if (isLoaded)
                {
                    this.Close();
                    return;
                }

                this.EnableSaving(true);
            }));
        }

        private void BadBeatJackpotForm_Load(object sender, EventArgs e)
        {
            // Fixes the minimum size to the size the form opens with, so the user can enlarge the
            // form but not shrink it below its layout.
            this.MinimumSize = new Size(this.Width, this.Height);
        }

        /// <summary>
        /// Called when value for any spin edit is changed.
        /// </summary>
        /// <param name="sender">Spin edit object.</param>
        /// <param name="e">Event arguments.</param>
        private void spinEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Wired to all five share spin edits; it shows what stays in the jackpot after any
            // share changes.
            double jackpot = this.CalcNewJackpot();
            this.newJackpotLabelControl.Text = jackpot.ToString("n");

            bool jackpotValid = jackpot >= 0;
            // A red value also blocks saving, because saveButton_Click rejects a negative result
            // without any other message.
            this.newJackpotLabelControl.Appearance.ForeColor = jackpotValid ? Color.Black : Color.Red;
        }

        /// <summary>
        /// Called when any other edit is validated.
        /// </summary>
        /// <param name="sender">TextEdit object.</param>
        /// <param name="e">Event arguments.</param>
        private void edit_Validated(object sender, EventArgs e)
        {
            // Re-checks just the control the user left, so errors appear field by field rather
            // than only on save.
            this.dxValidationProvider.Validate(sender as Control);
        }

        /// <summary>
        /// Called when save button is clicked.
        /// </summary>
        /// <param name="sender"><see cref="SimpleButton"/> object.</param>
        /// <param name="e">Event arguments.</param>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // Any invalid control whose rule is not a warning stops the save, and so does a
            // negative remaining jackpot; warnings alone let saving go ahead.
            this.dxValidationProvider.Validate();
            if (
                this.dxValidationProvider.GetInvalidControls().Any(
                    control => this.dxValidationProvider.GetValidationRule(control).ErrorType != ErrorType.Warning) ||
                this.CalcNewJackpot() < 0)
            {
                return;
            }

            // The selected wallet is read once and used for every Money value below, so all
            // amounts are stored in the same wallet.
            BLBaseGUID walletId = this.SelectedWalletId;
            BLAllBadBeatJackpotSettings allSettings = this.bean.JackpotSettings;
            // The bean's settings objects are changed in place before Save is invoked.
            allSettings.Name = this.jackpotNameEdit.Text;
            allSettings.CurrentAmount = new Money(this.CurrentJackpotAmount, walletId, false);
            allSettings.InitialMinAmount = new Money(this.InitialMinAmount, walletId, false);
            allSettings.WalletId = walletId;

            BLBadBeatJackpotSettings subSettings = this.bean.BadBeatJackpotSettings;
            subSettings.BadBeatHandPercent = this.BadBeatHand;
            subSettings.MaxFee = new Money(this.MaxFee, walletId, false);
            subSettings.FeePerPotPart = new Money(this.PaidJackpotFee, walletId, false);
            subSettings.PotPart = new Money(this.ForEveryPot, walletId, false);
            subSettings.MinCombination = this.MinCombination;
            subSettings.MinRake = new Money(this.MinRake, walletId, false);
            subSettings.MinActivePlayers = this.MinActivePlayers;
            subSettings.HouseRevenuePercent = this.HouseRevenue;
            subSettings.RestPlayersPercent = this.RestPlayers;
            subSettings.OtherPlayersPercent = this.OtherPlayers;
            subSettings.WinnerHandPercent = this.HandWinner;
            subSettings.DifferPayoutsByTableStake = this.DifferPayoutsByTableStakeChecked;
            subSettings.GameType = this.GameType;
            subSettings.PocketCardsInTop3ofFullHouse = this.PocketCardsInTop3ofFullHouse;

            // Save stays disabled until the bean calls OnSave, which prevents a second submit
            // while the first is running.
            this.EnableSaving(false);
            this.bean.Save?.Invoke();
        }

        /// <summary>
        /// Called when the close button is clicked.
        /// </summary>
        /// <param name="sender"><see cref="SimpleButton"/> object.</param>
        /// <param name="e">Event arguments.</param>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Called when bet wallet is changed.
        /// </summary>
        /// <param name="sender"><see cref="GroupedComboBoxControl"/> object.</param>
        /// <param name="e">Event arguments.</param>
        private void walletGroupedComboBoxControl_EditValueChanged(object sender, EventArgs e)
        {
            // Both the unit labels and the tooltip text contain the wallet name, so both are
            // refreshed together.
            this.ChangeCurrencyCode(this.SelectedWalletName);
            this.UpdateInitialAmountTooltip();
        }

        /// <summary>
        /// Called when individual payout per table checkbox is changed.
        /// </summary>
        /// <param name="sender"><see cref="CheckEdit"/> object.</param>
        /// <param name="e">Event arguments.</param>
        private void differPayoutCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking disables the range grid and the payout wallet choice together, but it
            // does not remove any existing rows.
            this.differPayoutsByTableStakePayoutPanelControl.Enabled = this.DifferPayoutsByTableStakeChecked;
            this.payoutWalletsComboBoxEdit.Enabled = this.DifferPayoutsByTableStakeChecked;
        }

        private void UpdateDataSource()
        {
            // The grid is bound to a new list holding the same row objects, so cell edits change
            // the bean's rows, while adding or removing needs this rebinding to appear.
            this.gridControl.DataSource = new List<BLBadBeatJackpotPayoutPercent>(this.PayoutPercents);

            // Rebinding can change the bean's default state, so the bold marker on the payout
            // wallet combo is refreshed afterwards.
            this.UpdatePayoutWalletsEdit();
        }

        private void UpdatePayoutWalletsEdit()
        {
            this.UpdatePayoutWalletsEdit(this.SelectedPayoutWalletId, this.payoutWalletsComboBoxEdit.Properties.Appearance);
        }

        private void deleteRepositoryItemHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true; // stop default event handling. We can not close the gridView editor since it will trigger save button 
            // Removes the focused row from the bean's collection for the current payout wallet,
            // then rebinds so the grid drops the row.
            BLBadBeatJackpotPayoutPercent percent = (BLBadBeatJackpotPayoutPercent)this.gridView.GetFocusedRow();
            this.PayoutPercents.Remove(percent);
            this.UpdateDataSource();
        }

        /// <summary>
        /// A wallet whose payout rows differ from the bean's default values is shown in bold; a
        /// default one is shown in regular font.
        /// </summary>
        private void UpdatePayoutWalletsEdit(BLBaseGUID walletId, AppearanceObject appearance) => appearance.FontStyleDelta = this.bean.IsDefaultValue(walletId) ? FontStyle.Regular : FontStyle.Bold;

        /// <summary>
        /// Switching the payout wallet shows that wallet's rows and refreshes its bold marker.
        /// </summary>
        private void payoutWalletsComboBoxEdit_SelectedValueChanged(object sender, EventArgs e) => this.UpdateDataSource();


        private void payoutWalletsComboBoxEdit_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            // Each dropdown item is styled by its own wallet id rather than the selected one, so
            // every changed wallet appears bold in the list.
            BLBaseGUID walletId = ComboHelper.GetKey<BLBaseGUID>(e.Item);
            this.UpdatePayoutWalletsEdit(walletId, e.Appearance);
        }

        private void addRangeSimpleButton_Click(object sender, EventArgs e)
        {
            // Only the add-range provider runs here, so errors in the main fields do not stop a
            // range from being added.
            if (!this.payoutByTableStakeWalletsDxValidationProvider.Validate())
            {
                return;
            }

            decimal high = this.TablesHighStake;
            decimal percent = this.PayPercentOfJackpot;
            // Zero in either field stops the add with a message instead of adding an empty
            // range.
            if (high == 0 || percent == 0)
            {
                MessageHelper.ShowWarningMessage("Tables high stake and pay % of jackpot must be greater than zero.");
                return;
            }

            // Example: a stake of 500 and 25 percent add a row shown as "500.00 and higher" paying
            // 25; the list is rebound so the ascending stake sort places it.
            this.PayoutPercents.Add(new BLBadBeatJackpotPayoutPercent(high, percent));
            this.UpdateDataSource();

            // The inputs go back to 0 stake and the 0.01 minimum percent, so a new stake must be
            // typed before the next add is accepted.
            this.TablesHighStake = 0.0m;
            this.PayPercentOfJackpot = 0.01m;
        }

        private void gridView_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Only the row with handle 0, the lowest stake under the ascending sort, gets special
            // editors; every other row keeps its column's default editor.
            if (e.RowHandle == -1 || e.RowHandle > 0)
            {
                return;
            }

            if (e.Column == this.deleteGridColumn)
            {
                // An empty repository item replaces the hyperlink, so the first row shows no
                // delete link and cannot be removed.
                e.RepositoryItem = new RepositoryItem();
                return;
            }

            if (e.Column == this.minHighStakeGridColumn)
            {
                // The first row's stake becomes a read-only text editor showing two decimals, so
                // its threshold cannot be changed in the grid.
                RepositoryItemTextEdit edit = new RepositoryItemTextEdit();
                edit.Mask.MaskType = MaskType.Numeric;
                edit.Mask.EditMask = "f2";
                edit.ReadOnly = true;
                e.RepositoryItem = edit;
            }
        }

        private void gridView_CellValueChanged(object sender,
            DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Editing a cell can make the current wallet's rows differ from the default, so the
            // combo's font is refreshed.
            this.UpdatePayoutWalletsEdit();
        }

        private void tablesHighStakeTextEdit_Validated(object sender, EventArgs e)
        {
            // Mirrors edit_Validated but uses the add-range provider that owns this control's
            // rule.
            this.payoutByTableStakeWalletsDxValidationProvider.Validate(sender as Control);
        }

        /// <summary>
        /// Opens the bad beat jackpot help page, passing the bean's documentation URL.
        /// </summary>
        private void helpHyperlinkLabelControl_Click(object sender, EventArgs e) => WebDocPages.DOCS_URL_BBJ_START.Open(this.bean.WebDocPageUrl);

        /// <summary>
        /// Executes when gameType is changed.
        /// </summary>
        private void GameTypeChanged(object sender, EventArgs e)
        {
            // A null config leaves the min combination list as it was.
            BLBadBeatMinCombinationConfig config = this.bean.MinCombinations[this.GameType];
            if (config == null)
            {
                return;
            }

            // Groups the game type's combinations by their Group and turns each group into combo
            // items keyed by combination id, with the name shown.
            IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>> dictionary = config.MinCombinations.Values
                .GroupBy(combination => combination.Group).ToDictionary(
                    group => group.Key,
                    group => ComboHelper
                        .CreateComboDictionaryItems(
                            group.ToDictionary(
                                    combination => combination.Id,
                                    combination => combination.Name)).Items);

            this.minCombinationComboBoxEdit.AddItems(dictionary);
            // Selects the first combination of the new game type by default, so the game type must
            // have at least one combination or First throws.
            ComboHelper.SelectItemByKey(config.MinCombinations.First().Key, this.minCombinationComboBoxEdit);
        }

        /// <summary>
        /// Calls when <see cref="IPokerBadBeatJackpot.MinCombination"/> is changed.
        /// </summary>
        private void MinCombinationChanged(object sender, EventArgs e)
        {
            // The bool? comparison turns both false and null into false, so the checkbox shows
            // only when this combination allows the option.
            bool visible = (bool?)this.bean.MinCombinations[this.GameType].MinCombinations[this.MinCombination].CanSetPocketCardsInTop3ofFullHouse == true;
            this.pocketCardsInTop3ofFullHouseCheckEdit.Visible = visible;

            if (!visible)
            {
                // A hidden option is cleared so that saving never stores a value the user cannot
                // see.
                this.PocketCardsInTop3ofFullHouse = false;
            }
        }

        /// <summary>
        /// Called when the value for a currentJackpotAmountTextEdit is being changed.
        /// </summary>
        private void currentJackpotAmountTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The initial/min amount rule depends on this field as well, so it is checked again
            // whenever the current amount changes.
            this.dxValidationProvider.Validate(this.initialMinAmountTextEdit);
        }

        private void initialMinAmountTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The tooltip contains the amount, so it is rebuilt before the field is validated.
            this.UpdateInitialAmountTooltip();
            this.dxValidationProvider.Validate(this.initialMinAmountTextEdit);
        }

        private void UpdateInitialAmountTooltip()
        {
            // Example: 100 in a wallet named USD gives "If jackpot is less than 100 USD ..."; zero
            // or a negative amount falls back to the words "initial amount".
            string amount = this.InitialMinAmount > 0 ? $"{this.InitialMinAmount} {this.SelectedWalletName}" : "initial amount";
            this.initialLabelControl.ToolTip = $"If jackpot is less than {amount} system will automatically add money to jackpot";
        }

        private void OnGridViewKeyDown(object sender,
            KeyEventArgs e)
        {
            // Only Enter is handled; every other key keeps the grid's default behavior.
            if (e.KeyCode != Keys.Return)
            {
                return;
            }

            // Enter closes the cell editor and posts the row, so the typed value reaches the bound
            // row object; marking the key handled keeps Enter from going any further.
            this.gridView.CloseEditor();
            this.gridView.UpdateCurrentRow();
            e.Handled = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container releases the two validation providers registered with it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.differPayoutsByTableStakePayoutPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.minHighStakeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.minHighStakeRepositoryItemSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.percentToPayGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.percentToPayRepositoryItemSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.deleteGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.deleteRepositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.addRangeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.tablesHighStakeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.payPercentOfJackpotLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.andHigherLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.payPercentOfJackpotSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.tablesHighStakeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.differPayoutsByTableStakeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.badBeatHandPercentLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.winnerHandPercentLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.restPlayersPercentLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.houseRevenuePercentLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.amountWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.minRakeWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.paidJackpotLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.jackpotNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.forEveryPotWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.maxFeeWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.houseRevenueSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.currentJackpotAmountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.restPlayersSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.winnerHandSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.badBeatHandSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.maxFeeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.paidJackpotFeeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.forEveryPotTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.minRakeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.minActivePlayersSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.payoutByTableStakeWalletsDxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.payoutsForParticipantsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.jackpotNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.walletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.currentJackpotAmountLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.generalGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.initialLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.initialWalletLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.initialMinAmountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.walletGroupedComboBoxControl = new Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl.GroupedComboBoxControl();
            this.feeStructureGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.maxFeeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.paidJackpotFeeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.forEveryPoLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.requirementsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pocketCardsInTop3ofFullHouseCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.restrictionsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.minCombinationComboBoxEdit = new Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl.GroupedComboBoxControl();
            this.gameTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.gameTypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.minRakeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.minCombinationLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.minActivePlayersLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.payoutSettingsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.otherPlayersLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.otherPlayersPercentLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.otherPlayersSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.newJackpotFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.newJackpotLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.newJackpotPercentLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.payoutWalletsComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.horizontalSeparator = new Com.Torsatra.ServiceManager.UIComponents.HorizontalSeparator();
            this.newJackpotLabellabelControl = new DevExpress.XtraEditors.LabelControl();
            this.restPlayersLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.houseRevenueLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.winnerHandLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.badBeatHandLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.helpHyperlinkLabelControl = new DevExpress.XtraEditors.HyperlinkLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.differPayoutsByTableStakePayoutPanelControl)).BeginInit();
            this.differPayoutsByTableStakePayoutPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minHighStakeRepositoryItemSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.percentToPayRepositoryItemSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteRepositoryItemHyperLinkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payPercentOfJackpotSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablesHighStakeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.differPayoutsByTableStakeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jackpotNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.houseRevenueSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentJackpotAmountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.restPlayersSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winnerHandSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.badBeatHandSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxFeeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paidJackpotFeeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.forEveryPotTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minRakeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minActivePlayersSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payoutByTableStakeWalletsDxValidationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generalGroupControl)).BeginInit();
            this.generalGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.initialMinAmountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletGroupedComboBoxControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.feeStructureGroupControl)).BeginInit();
            this.feeStructureGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.requirementsGroupControl)).BeginInit();
            this.requirementsGroupControl.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pocketCardsInTop3ofFullHouseCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minCombinationComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payoutSettingsGroupControl)).BeginInit();
            this.payoutSettingsGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.otherPlayersSpinEdit.Properties)).BeginInit();
            this.newJackpotFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.payoutWalletsComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // differPayoutsByTableStakePayoutPanelControl
            // 
            this.differPayoutsByTableStakePayoutPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.differPayoutsByTableStakePayoutPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.differPayoutsByTableStakePayoutPanelControl.Controls.Add(this.gridControl);
            this.differPayoutsByTableStakePayoutPanelControl.Controls.Add(this.addRangeSimpleButton);
            this.differPayoutsByTableStakePayoutPanelControl.Controls.Add(this.tablesHighStakeLabelControl);
            this.differPayoutsByTableStakePayoutPanelControl.Controls.Add(this.payPercentOfJackpotLabelControl);
            this.differPayoutsByTableStakePayoutPanelControl.Controls.Add(this.andHigherLabelControl);
            this.differPayoutsByTableStakePayoutPanelControl.Controls.Add(this.payPercentOfJackpotSpinEdit);
            this.differPayoutsByTableStakePayoutPanelControl.Controls.Add(this.tablesHighStakeTextEdit);
            this.differPayoutsByTableStakePayoutPanelControl.Location = new System.Drawing.Point(28, 244);
            this.differPayoutsByTableStakePayoutPanelControl.Name = "differPayoutsByTableStakePayoutPanelControl";
            this.differPayoutsByTableStakePayoutPanelControl.Size = new System.Drawing.Size(340, 238);
            this.differPayoutsByTableStakePayoutPanelControl.TabIndex = 2;
            this.differPayoutsByTableStakePayoutPanelControl.UseDisabledStatePainter = false;
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.deleteRepositoryItemHyperLinkEdit,
            this.minHighStakeRepositoryItemSpinEdit,
            this.percentToPayRepositoryItemSpinEdit});
            this.gridControl.Size = new System.Drawing.Size(340, 185);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
            this.gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
            this.gridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
            this.gridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.minHighStakeGridColumn,
            this.percentToPayGridColumn,
            this.deleteGridColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGridViewKeyDown);
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.minHighStakeGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView_CustomRowCellEdit);
            this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            // 
            // minHighStakeGridColumn
            // 
            this.minHighStakeGridColumn.Caption = "Table high stake";
            this.minHighStakeGridColumn.ColumnEdit = this.minHighStakeRepositoryItemSpinEdit;
            this.minHighStakeGridColumn.Name = "minHighStakeGridColumn";
            this.minHighStakeGridColumn.Visible = true;
            this.minHighStakeGridColumn.VisibleIndex = 0;
            this.minHighStakeGridColumn.Width = 115;
            // 
            // minHighStakeRepositoryItemSpinEdit
            // 
            this.minHighStakeRepositoryItemSpinEdit.AutoHeight = false;
            this.minHighStakeRepositoryItemSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.minHighStakeRepositoryItemSpinEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.minHighStakeRepositoryItemSpinEdit.Name = "minHighStakeRepositoryItemSpinEdit";
            // 
            // percentToPayGridColumn
            // 
            this.percentToPayGridColumn.Caption = "Pay % of jackpot";
            this.percentToPayGridColumn.ColumnEdit = this.percentToPayRepositoryItemSpinEdit;
            this.percentToPayGridColumn.Name = "percentToPayGridColumn";
            this.percentToPayGridColumn.Visible = true;
            this.percentToPayGridColumn.VisibleIndex = 1;
            this.percentToPayGridColumn.Width = 101;
            // 
            // percentToPayRepositoryItemSpinEdit
            // 
            this.percentToPayRepositoryItemSpinEdit.AutoHeight = false;
            this.percentToPayRepositoryItemSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.percentToPayRepositoryItemSpinEdit.Name = "percentToPayRepositoryItemSpinEdit";
            // 
            // deleteGridColumn
            // 
            this.deleteGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.deleteGridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.deleteGridColumn.Caption = "Delete";
            this.deleteGridColumn.ColumnEdit = this.deleteRepositoryItemHyperLinkEdit;
            this.deleteGridColumn.Name = "deleteGridColumn";
            this.deleteGridColumn.OptionsColumn.ShowCaption = false;
            this.deleteGridColumn.Visible = true;
            this.deleteGridColumn.VisibleIndex = 2;
            this.deleteGridColumn.Width = 56;
            // 
            // deleteRepositoryItemHyperLinkEdit
            // 
            this.deleteRepositoryItemHyperLinkEdit.AutoHeight = false;
            this.deleteRepositoryItemHyperLinkEdit.Name = "deleteRepositoryItemHyperLinkEdit";
            this.deleteRepositoryItemHyperLinkEdit.SingleClick = true;
            this.deleteRepositoryItemHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.deleteRepositoryItemHyperLinkEdit_OpenLink);
            // 
            // addRangeSimpleButton
            // 
            this.addRangeSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addRangeSimpleButton.Location = new System.Drawing.Point(260, 201);
            this.addRangeSimpleButton.Name = "addRangeSimpleButton";
            this.addRangeSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.addRangeSimpleButton.TabIndex = 6;
            this.addRangeSimpleButton.Text = "Add range";
            this.addRangeSimpleButton.Click += new System.EventHandler(this.addRangeSimpleButton_Click);
            // 
            // tablesHighStakeLabelControl
            // 
            this.tablesHighStakeLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tablesHighStakeLabelControl.Location = new System.Drawing.Point(3, 194);
            this.tablesHighStakeLabelControl.Name = "tablesHighStakeLabelControl";
            this.tablesHighStakeLabelControl.Size = new System.Drawing.Size(83, 13);
            this.tablesHighStakeLabelControl.TabIndex = 1;
            this.tablesHighStakeLabelControl.Text = "Tables high stake";
            // 
            // payPercentOfJackpotLabelControl
            // 
            this.payPercentOfJackpotLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.payPercentOfJackpotLabelControl.Location = new System.Drawing.Point(3, 218);
            this.payPercentOfJackpotLabelControl.Name = "payPercentOfJackpotLabelControl";
            this.payPercentOfJackpotLabelControl.Size = new System.Drawing.Size(83, 13);
            this.payPercentOfJackpotLabelControl.TabIndex = 4;
            this.payPercentOfJackpotLabelControl.Text = "Pay % of jackpot";
            // 
            // andHigherLabelControl
            // 
            this.andHigherLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.andHigherLabelControl.Location = new System.Drawing.Point(194, 194);
            this.andHigherLabelControl.Name = "andHigherLabelControl";
            this.andHigherLabelControl.Size = new System.Drawing.Size(51, 13);
            this.andHigherLabelControl.TabIndex = 3;
            this.andHigherLabelControl.Text = "and higher";
            // 
            // payPercentOfJackpotSpinEdit
            // 
            this.payPercentOfJackpotSpinEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.payPercentOfJackpotSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.payPercentOfJackpotSpinEdit.Location = new System.Drawing.Point(92, 215);
            this.payPercentOfJackpotSpinEdit.Name = "payPercentOfJackpotSpinEdit";
            this.payPercentOfJackpotSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.payPercentOfJackpotSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.payPercentOfJackpotSpinEdit.Size = new System.Drawing.Size(96, 20);
            this.payPercentOfJackpotSpinEdit.TabIndex = 5;
            // 
            // tablesHighStakeTextEdit
            // 
            this.tablesHighStakeTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tablesHighStakeTextEdit.Location = new System.Drawing.Point(92, 191);
            this.tablesHighStakeTextEdit.Name = "tablesHighStakeTextEdit";
            this.tablesHighStakeTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.tablesHighStakeTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tablesHighStakeTextEdit.Size = new System.Drawing.Size(96, 20);
            this.tablesHighStakeTextEdit.TabIndex = 2;
            this.tablesHighStakeTextEdit.Validated += new System.EventHandler(this.tablesHighStakeTextEdit_Validated);
            // 
            // differPayoutsByTableStakeCheckEdit
            // 
            this.differPayoutsByTableStakeCheckEdit.EditValue = true;
            this.differPayoutsByTableStakeCheckEdit.Location = new System.Drawing.Point(11, 218);
            this.differPayoutsByTableStakeCheckEdit.Name = "differPayoutsByTableStakeCheckEdit";
            this.differPayoutsByTableStakeCheckEdit.Properties.AutoWidth = true;
            this.differPayoutsByTableStakeCheckEdit.Properties.Caption = "Differ payouts by table stake";
            this.differPayoutsByTableStakeCheckEdit.Size = new System.Drawing.Size(162, 19);
            this.differPayoutsByTableStakeCheckEdit.TabIndex = 19;
            this.differPayoutsByTableStakeCheckEdit.CheckedChanged += new System.EventHandler(this.differPayoutCheckEdit_CheckedChanged);
            // 
            // badBeatHandPercentLabelControl
            // 
            this.badBeatHandPercentLabelControl.Location = new System.Drawing.Point(212, 58);
            this.badBeatHandPercentLabelControl.Name = "badBeatHandPercentLabelControl";
            this.badBeatHandPercentLabelControl.Size = new System.Drawing.Size(11, 13);
            this.badBeatHandPercentLabelControl.TabIndex = 3;
            this.badBeatHandPercentLabelControl.Text = "%";
            // 
            // winnerHandPercentLabelControl
            // 
            this.winnerHandPercentLabelControl.Location = new System.Drawing.Point(212, 84);
            this.winnerHandPercentLabelControl.Name = "winnerHandPercentLabelControl";
            this.winnerHandPercentLabelControl.Size = new System.Drawing.Size(11, 13);
            this.winnerHandPercentLabelControl.TabIndex = 6;
            this.winnerHandPercentLabelControl.Text = "%";
            // 
            // restPlayersPercentLabelControl
            // 
            this.restPlayersPercentLabelControl.Location = new System.Drawing.Point(212, 110);
            this.restPlayersPercentLabelControl.Name = "restPlayersPercentLabelControl";
            this.restPlayersPercentLabelControl.Size = new System.Drawing.Size(11, 13);
            this.restPlayersPercentLabelControl.TabIndex = 9;
            this.restPlayersPercentLabelControl.Text = "%";
            // 
            // houseRevenuePercentLabelControl
            // 
            this.houseRevenuePercentLabelControl.Location = new System.Drawing.Point(212, 162);
            this.houseRevenuePercentLabelControl.Name = "houseRevenuePercentLabelControl";
            this.houseRevenuePercentLabelControl.Size = new System.Drawing.Size(11, 13);
            this.houseRevenuePercentLabelControl.TabIndex = 15;
            this.houseRevenuePercentLabelControl.Text = "%";
            // 
            // amountWalletLabelControl
            // 
            this.amountWalletLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.amountWalletLabelControl.Location = new System.Drawing.Point(319, 84);
            this.amountWalletLabelControl.Name = "amountWalletLabelControl";
            this.amountWalletLabelControl.Size = new System.Drawing.Size(28, 13);
            this.amountWalletLabelControl.TabIndex = 6;
            this.amountWalletLabelControl.Text = "wallet";
            // 
            // minRakeWalletLabelControl
            // 
            this.minRakeWalletLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.minRakeWalletLabelControl.Location = new System.Drawing.Point(319, 82);
            this.minRakeWalletLabelControl.Name = "minRakeWalletLabelControl";
            this.minRakeWalletLabelControl.Size = new System.Drawing.Size(28, 13);
            this.minRakeWalletLabelControl.TabIndex = 6;
            this.minRakeWalletLabelControl.Text = "wallet";
            // 
            // paidJackpotLabelControl
            // 
            this.paidJackpotLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.paidJackpotLabelControl.Location = new System.Drawing.Point(319, 57);
            this.paidJackpotLabelControl.Name = "paidJackpotLabelControl";
            this.paidJackpotLabelControl.Size = new System.Drawing.Size(28, 13);
            this.paidJackpotLabelControl.TabIndex = 5;
            this.paidJackpotLabelControl.Text = "wallet";
            // 
            // jackpotNameEdit
            // 
            this.jackpotNameEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jackpotNameEdit.Location = new System.Drawing.Point(139, 29);
            this.jackpotNameEdit.Name = "jackpotNameEdit";
            this.jackpotNameEdit.Size = new System.Drawing.Size(208, 20);
            this.jackpotNameEdit.TabIndex = 1;
            this.jackpotNameEdit.Validated += new System.EventHandler(this.edit_Validated);
            // 
            // forEveryPotWalletLabelControl
            // 
            this.forEveryPotWalletLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.forEveryPotWalletLabelControl.Location = new System.Drawing.Point(319, 31);
            this.forEveryPotWalletLabelControl.Name = "forEveryPotWalletLabelControl";
            this.forEveryPotWalletLabelControl.Size = new System.Drawing.Size(28, 13);
            this.forEveryPotWalletLabelControl.TabIndex = 2;
            this.forEveryPotWalletLabelControl.Text = "wallet";
            // 
            // maxFeeWalletLabelControl
            // 
            this.maxFeeWalletLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.maxFeeWalletLabelControl.Location = new System.Drawing.Point(319, 83);
            this.maxFeeWalletLabelControl.Name = "maxFeeWalletLabelControl";
            this.maxFeeWalletLabelControl.Size = new System.Drawing.Size(28, 13);
            this.maxFeeWalletLabelControl.TabIndex = 8;
            this.maxFeeWalletLabelControl.Text = "wallet";
            // 
            // houseRevenueSpinEdit
            // 
            this.houseRevenueSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.houseRevenueSpinEdit.Location = new System.Drawing.Point(129, 159);
            this.houseRevenueSpinEdit.Name = "houseRevenueSpinEdit";
            this.houseRevenueSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.houseRevenueSpinEdit.Size = new System.Drawing.Size(77, 20);
            this.houseRevenueSpinEdit.TabIndex = 14;
            this.houseRevenueSpinEdit.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            // 
            // currentJackpotAmountTextEdit
            // 
            this.currentJackpotAmountTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.currentJackpotAmountTextEdit.Location = new System.Drawing.Point(139, 81);
            this.currentJackpotAmountTextEdit.Name = "currentJackpotAmountTextEdit";
            this.currentJackpotAmountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.currentJackpotAmountTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.currentJackpotAmountTextEdit.Size = new System.Drawing.Size(174, 20);
            this.currentJackpotAmountTextEdit.TabIndex = 5;
            this.currentJackpotAmountTextEdit.EditValueChanged += new System.EventHandler(this.currentJackpotAmountTextEdit_EditValueChanged);
            // 
            // restPlayersSpinEdit
            // 
            this.restPlayersSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.restPlayersSpinEdit.Location = new System.Drawing.Point(129, 107);
            this.restPlayersSpinEdit.Name = "restPlayersSpinEdit";
            this.restPlayersSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.restPlayersSpinEdit.Size = new System.Drawing.Size(77, 20);
            this.restPlayersSpinEdit.TabIndex = 8;
            this.restPlayersSpinEdit.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            // 
            // winnerHandSpinEdit
            // 
            this.winnerHandSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.winnerHandSpinEdit.Location = new System.Drawing.Point(129, 81);
            this.winnerHandSpinEdit.Name = "winnerHandSpinEdit";
            this.winnerHandSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.winnerHandSpinEdit.Size = new System.Drawing.Size(77, 20);
            this.winnerHandSpinEdit.TabIndex = 5;
            this.winnerHandSpinEdit.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            // 
            // badBeatHandSpinEdit
            // 
            this.badBeatHandSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.badBeatHandSpinEdit.Location = new System.Drawing.Point(129, 55);
            this.badBeatHandSpinEdit.Name = "badBeatHandSpinEdit";
            this.badBeatHandSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.badBeatHandSpinEdit.Size = new System.Drawing.Size(77, 20);
            this.badBeatHandSpinEdit.TabIndex = 2;
            this.badBeatHandSpinEdit.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            // 
            // maxFeeTextEdit
            // 
            this.maxFeeTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.maxFeeTextEdit.Location = new System.Drawing.Point(139, 80);
            this.maxFeeTextEdit.Name = "maxFeeTextEdit";
            this.maxFeeTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.maxFeeTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.maxFeeTextEdit.Size = new System.Drawing.Size(174, 20);
            this.maxFeeTextEdit.TabIndex = 7;
            this.maxFeeTextEdit.Validated += new System.EventHandler(this.edit_Validated);
            // 
            // paidJackpotFeeTextEdit
            // 
            this.paidJackpotFeeTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paidJackpotFeeTextEdit.Location = new System.Drawing.Point(139, 54);
            this.paidJackpotFeeTextEdit.Name = "paidJackpotFeeTextEdit";
            this.paidJackpotFeeTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.paidJackpotFeeTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.paidJackpotFeeTextEdit.Size = new System.Drawing.Size(174, 20);
            this.paidJackpotFeeTextEdit.TabIndex = 4;
            this.paidJackpotFeeTextEdit.Validated += new System.EventHandler(this.edit_Validated);
            // 
            // forEveryPotTextEdit
            // 
            this.forEveryPotTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.forEveryPotTextEdit.Location = new System.Drawing.Point(139, 28);
            this.forEveryPotTextEdit.Name = "forEveryPotTextEdit";
            this.forEveryPotTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.forEveryPotTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.forEveryPotTextEdit.Size = new System.Drawing.Size(174, 20);
            this.forEveryPotTextEdit.TabIndex = 1;
            this.forEveryPotTextEdit.Validated += new System.EventHandler(this.edit_Validated);
            // 
            // minRakeTextEdit
            // 
            this.minRakeTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.minRakeTextEdit.Location = new System.Drawing.Point(139, 79);
            this.minRakeTextEdit.Name = "minRakeTextEdit";
            this.minRakeTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.minRakeTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.minRakeTextEdit.Size = new System.Drawing.Size(174, 20);
            this.minRakeTextEdit.TabIndex = 5;
            // 
            // minActivePlayersSpinEdit
            // 
            this.minActivePlayersSpinEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.minActivePlayersSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.minActivePlayersSpinEdit.Location = new System.Drawing.Point(139, 53);
            this.minActivePlayersSpinEdit.Name = "minActivePlayersSpinEdit";
            this.minActivePlayersSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.minActivePlayersSpinEdit.Properties.DisplayFormat.FormatString = "f0";
            this.minActivePlayersSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.minActivePlayersSpinEdit.Properties.EditFormat.FormatString = "f0";
            this.minActivePlayersSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.minActivePlayersSpinEdit.Properties.IsFloatValue = false;
            this.minActivePlayersSpinEdit.Properties.Mask.EditMask = "f0";
            this.minActivePlayersSpinEdit.Size = new System.Drawing.Size(174, 20);
            this.minActivePlayersSpinEdit.TabIndex = 3;
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(593, 512);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 5;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(674, 512);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 6;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // payoutsForParticipantsLabelControl
            // 
            this.payoutsForParticipantsLabelControl.Location = new System.Drawing.Point(11, 32);
            this.payoutsForParticipantsLabelControl.Name = "payoutsForParticipantsLabelControl";
            this.payoutsForParticipantsLabelControl.Size = new System.Drawing.Size(115, 13);
            this.payoutsForParticipantsLabelControl.TabIndex = 0;
            this.payoutsForParticipantsLabelControl.Text = "Payouts for participants";
            // 
            // jackpotNameLabelControl
            // 
            this.jackpotNameLabelControl.Location = new System.Drawing.Point(11, 32);
            this.jackpotNameLabelControl.Name = "jackpotNameLabelControl";
            this.jackpotNameLabelControl.Size = new System.Drawing.Size(27, 13);
            this.jackpotNameLabelControl.TabIndex = 0;
            this.jackpotNameLabelControl.Text = "Name";
            // 
            // walletLabelControl
            // 
            this.walletLabelControl.Location = new System.Drawing.Point(11, 58);
            this.walletLabelControl.Name = "walletLabelControl";
            this.walletLabelControl.Size = new System.Drawing.Size(30, 13);
            this.walletLabelControl.TabIndex = 2;
            this.walletLabelControl.Text = "Wallet";
            // 
            // currentJackpotAmountLabelControl
            // 
            this.currentJackpotAmountLabelControl.Location = new System.Drawing.Point(11, 84);
            this.currentJackpotAmountLabelControl.Name = "currentJackpotAmountLabelControl";
            this.currentJackpotAmountLabelControl.Size = new System.Drawing.Size(75, 13);
            this.currentJackpotAmountLabelControl.TabIndex = 4;
            this.currentJackpotAmountLabelControl.Text = "Current jackpot";
            // 
            // generalGroupControl
            // 
            this.generalGroupControl.Controls.Add(this.initialLabelControl);
            this.generalGroupControl.Controls.Add(this.initialWalletLabelControl);
            this.generalGroupControl.Controls.Add(this.initialMinAmountTextEdit);
            this.generalGroupControl.Controls.Add(this.separatorControl1);
            this.generalGroupControl.Controls.Add(this.walletGroupedComboBoxControl);
            this.generalGroupControl.Controls.Add(this.currentJackpotAmountLabelControl);
            this.generalGroupControl.Controls.Add(this.jackpotNameLabelControl);
            this.generalGroupControl.Controls.Add(this.walletLabelControl);
            this.generalGroupControl.Controls.Add(this.jackpotNameEdit);
            this.generalGroupControl.Controls.Add(this.amountWalletLabelControl);
            this.generalGroupControl.Controls.Add(this.currentJackpotAmountTextEdit);
            this.generalGroupControl.Location = new System.Drawing.Point(12, 12);
            this.generalGroupControl.Name = "generalGroupControl";
            this.generalGroupControl.Size = new System.Drawing.Size(355, 151);
            this.generalGroupControl.TabIndex = 0;
            this.generalGroupControl.Text = "General";
            // 
            // initialLabelControl
            // 
            this.initialLabelControl.Appearance.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
            this.initialLabelControl.Appearance.Options.UseImage = true;
            this.initialLabelControl.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.initialLabelControl.Location = new System.Drawing.Point(11, 123);
            this.initialLabelControl.Name = "initialLabelControl";
            this.initialLabelControl.Size = new System.Drawing.Size(106, 20);
            this.initialLabelControl.TabIndex = 8;
            this.initialLabelControl.Text = "Initial/min amount";
            // 
            // initialWalletLabelControl
            // 
            this.initialWalletLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.initialWalletLabelControl.Location = new System.Drawing.Point(319, 126);
            this.initialWalletLabelControl.Name = "initialWalletLabelControl";
            this.initialWalletLabelControl.Size = new System.Drawing.Size(28, 13);
            this.initialWalletLabelControl.TabIndex = 10;
            this.initialWalletLabelControl.Text = "wallet";
            // 
            // initialMinAmountTextEdit
            // 
            this.initialMinAmountTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.initialMinAmountTextEdit.Location = new System.Drawing.Point(139, 123);
            this.initialMinAmountTextEdit.Name = "initialMinAmountTextEdit";
            this.initialMinAmountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.initialMinAmountTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.initialMinAmountTextEdit.Size = new System.Drawing.Size(174, 20);
            this.initialMinAmountTextEdit.TabIndex = 9;
            this.initialMinAmountTextEdit.EditValueChanged += new System.EventHandler(this.initialMinAmountTextEdit_EditValueChanged);
            // 
            // separatorControl1
            // 
            this.separatorControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorControl1.Location = new System.Drawing.Point(2, 104);
            this.separatorControl1.Margin = new System.Windows.Forms.Padding(0);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Padding = new System.Windows.Forms.Padding(3);
            this.separatorControl1.Size = new System.Drawing.Size(351, 16);
            this.separatorControl1.TabIndex = 7;
            // 
            // walletGroupedComboBoxControl
            // 
            this.walletGroupedComboBoxControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.walletGroupedComboBoxControl.Location = new System.Drawing.Point(139, 55);
            this.walletGroupedComboBoxControl.Name = "walletGroupedComboBoxControl";
            this.walletGroupedComboBoxControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.walletGroupedComboBoxControl.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Return);
            this.walletGroupedComboBoxControl.Size = new System.Drawing.Size(208, 20);
            this.walletGroupedComboBoxControl.TabIndex = 3;
            this.walletGroupedComboBoxControl.EditValueChanged += new System.EventHandler(this.walletGroupedComboBoxControl_EditValueChanged);
            // 
            // feeStructureGroupControl
            // 
            this.feeStructureGroupControl.Controls.Add(this.maxFeeLabelControl);
            this.feeStructureGroupControl.Controls.Add(this.paidJackpotFeeLabelControl);
            this.feeStructureGroupControl.Controls.Add(this.forEveryPoLabelControl);
            this.feeStructureGroupControl.Controls.Add(this.forEveryPotTextEdit);
            this.feeStructureGroupControl.Controls.Add(this.forEveryPotWalletLabelControl);
            this.feeStructureGroupControl.Controls.Add(this.paidJackpotFeeTextEdit);
            this.feeStructureGroupControl.Controls.Add(this.paidJackpotLabelControl);
            this.feeStructureGroupControl.Controls.Add(this.maxFeeTextEdit);
            this.feeStructureGroupControl.Controls.Add(this.maxFeeWalletLabelControl);
            this.feeStructureGroupControl.Location = new System.Drawing.Point(12, 169);
            this.feeStructureGroupControl.Name = "feeStructureGroupControl";
            this.feeStructureGroupControl.Size = new System.Drawing.Size(355, 108);
            this.feeStructureGroupControl.TabIndex = 1;
            this.feeStructureGroupControl.Text = "Fee structure";
            // 
            // maxFeeLabelControl
            // 
            this.maxFeeLabelControl.Location = new System.Drawing.Point(10, 83);
            this.maxFeeLabelControl.Name = "maxFeeLabelControl";
            this.maxFeeLabelControl.Size = new System.Drawing.Size(39, 13);
            this.maxFeeLabelControl.TabIndex = 6;
            this.maxFeeLabelControl.Text = "Max fee";
            // 
            // paidJackpotFeeLabelControl
            // 
            this.paidJackpotFeeLabelControl.Location = new System.Drawing.Point(10, 57);
            this.paidJackpotFeeLabelControl.Name = "paidJackpotFeeLabelControl";
            this.paidJackpotFeeLabelControl.Size = new System.Drawing.Size(77, 13);
            this.paidJackpotFeeLabelControl.TabIndex = 3;
            this.paidJackpotFeeLabelControl.Text = "Paid jackpot fee";
            // 
            // forEveryPoLabelControl
            // 
            this.forEveryPoLabelControl.Location = new System.Drawing.Point(10, 31);
            this.forEveryPoLabelControl.Name = "forEveryPoLabelControl";
            this.forEveryPoLabelControl.Size = new System.Drawing.Size(66, 13);
            this.forEveryPoLabelControl.TabIndex = 0;
            this.forEveryPoLabelControl.Text = "For every pot";
            // 
            // requirementsGroupControl
            // 
            this.requirementsGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.requirementsGroupControl.Controls.Add(this.flowLayoutPanel);
            this.requirementsGroupControl.Controls.Add(this.minCombinationComboBoxEdit);
            this.requirementsGroupControl.Controls.Add(this.gameTypeLabelControl);
            this.requirementsGroupControl.Controls.Add(this.gameTypeComboBoxEdit);
            this.requirementsGroupControl.Controls.Add(this.minRakeLabelControl);
            this.requirementsGroupControl.Controls.Add(this.minCombinationLabelControl);
            this.requirementsGroupControl.Controls.Add(this.minActivePlayersLabelControl);
            this.requirementsGroupControl.Controls.Add(this.minActivePlayersSpinEdit);
            this.requirementsGroupControl.Controls.Add(this.minRakeTextEdit);
            this.requirementsGroupControl.Controls.Add(this.minRakeWalletLabelControl);
            this.requirementsGroupControl.Location = new System.Drawing.Point(12, 283);
            this.requirementsGroupControl.Name = "requirementsGroupControl";
            this.requirementsGroupControl.Size = new System.Drawing.Size(355, 216);
            this.requirementsGroupControl.TabIndex = 2;
            this.requirementsGroupControl.Text = "Bad beat requirements";
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel.Controls.Add(this.pocketCardsInTop3ofFullHouseCheckEdit);
            this.flowLayoutPanel.Controls.Add(this.restrictionsLabelControl);
            this.flowLayoutPanel.Location = new System.Drawing.Point(8, 125);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(342, 88);
            this.flowLayoutPanel.TabIndex = 10;
            // 
            // pocketCardsInTop3ofFullHouseCheckEdit
            // 
            this.pocketCardsInTop3ofFullHouseCheckEdit.Location = new System.Drawing.Point(3, 3);
            this.pocketCardsInTop3ofFullHouseCheckEdit.Name = "pocketCardsInTop3ofFullHouseCheckEdit";
            this.pocketCardsInTop3ofFullHouseCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.pocketCardsInTop3ofFullHouseCheckEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.pocketCardsInTop3ofFullHouseCheckEdit.Properties.Caption = "If player loses with any Full house, two or more pocket cards must be included in the three-of-a-kind part";
            this.pocketCardsInTop3ofFullHouseCheckEdit.Size = new System.Drawing.Size(336, 30);
            this.pocketCardsInTop3ofFullHouseCheckEdit.TabIndex = 10;
            // 
            // restrictionsLabelControl
            // 
            this.restrictionsLabelControl.Location = new System.Drawing.Point(3, 43);
            this.restrictionsLabelControl.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.restrictionsLabelControl.Name = "restrictionsLabelControl";
            this.restrictionsLabelControl.Size = new System.Drawing.Size(305, 39);
            this.restrictionsLabelControl.TabIndex = 9;
            this.restrictionsLabelControl.Text = "Winner and loser (bad beat) restrictions:\r\n- Both card combinations must include two or more pocket cards\r\n- Both players must go to showdown";
            // 
            // minCombinationComboBoxEdit
            // 
            this.minCombinationComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.minCombinationComboBoxEdit.Location = new System.Drawing.Point(139, 105);
            this.minCombinationComboBoxEdit.Name = "minCombinationComboBoxEdit";
            this.minCombinationComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.minCombinationComboBoxEdit.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Return);
            this.minCombinationComboBoxEdit.Size = new System.Drawing.Size(208, 20);
            this.minCombinationComboBoxEdit.TabIndex = 8;
            // 
            // gameTypeLabelControl
            // 
            this.gameTypeLabelControl.Location = new System.Drawing.Point(11, 30);
            this.gameTypeLabelControl.Name = "gameTypeLabelControl";
            this.gameTypeLabelControl.Size = new System.Drawing.Size(52, 13);
            this.gameTypeLabelControl.TabIndex = 0;
            this.gameTypeLabelControl.Text = "Game type";
            // 
            // gameTypeComboBoxEdit
            // 
            this.gameTypeComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gameTypeComboBoxEdit.Location = new System.Drawing.Point(139, 27);
            this.gameTypeComboBoxEdit.Name = "gameTypeComboBoxEdit";
            this.gameTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gameTypeComboBoxEdit.Properties.Sorted = true;
            this.gameTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.gameTypeComboBoxEdit.Size = new System.Drawing.Size(208, 20);
            this.gameTypeComboBoxEdit.TabIndex = 1;
            // 
            // minRakeLabelControl
            // 
            this.minRakeLabelControl.Location = new System.Drawing.Point(11, 82);
            this.minRakeLabelControl.Name = "minRakeLabelControl";
            this.minRakeLabelControl.Size = new System.Drawing.Size(40, 13);
            this.minRakeLabelControl.TabIndex = 4;
            this.minRakeLabelControl.Text = "Min rake";
            // 
            // minCombinationLabelControl
            // 
            this.minCombinationLabelControl.Location = new System.Drawing.Point(11, 108);
            this.minCombinationLabelControl.Name = "minCombinationLabelControl";
            this.minCombinationLabelControl.Size = new System.Drawing.Size(76, 13);
            this.minCombinationLabelControl.TabIndex = 7;
            this.minCombinationLabelControl.Text = "Min combination";
            // 
            // minActivePlayersLabelControl
            // 
            this.minActivePlayersLabelControl.Location = new System.Drawing.Point(11, 56);
            this.minActivePlayersLabelControl.Name = "minActivePlayersLabelControl";
            this.minActivePlayersLabelControl.Size = new System.Drawing.Size(86, 13);
            this.minActivePlayersLabelControl.TabIndex = 2;
            this.minActivePlayersLabelControl.Text = "Min active players";
            // 
            // payoutSettingsGroupControl
            // 
            this.payoutSettingsGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.payoutSettingsGroupControl.Controls.Add(this.otherPlayersLabelControl);
            this.payoutSettingsGroupControl.Controls.Add(this.otherPlayersPercentLabelControl);
            this.payoutSettingsGroupControl.Controls.Add(this.otherPlayersSpinEdit);
            this.payoutSettingsGroupControl.Controls.Add(this.newJackpotFlowLayoutPanel);
            this.payoutSettingsGroupControl.Controls.Add(this.differPayoutsByTableStakePayoutPanelControl);
            this.payoutSettingsGroupControl.Controls.Add(this.payoutWalletsComboBoxEdit);
            this.payoutSettingsGroupControl.Controls.Add(this.horizontalSeparator);
            this.payoutSettingsGroupControl.Controls.Add(this.differPayoutsByTableStakeCheckEdit);
            this.payoutSettingsGroupControl.Controls.Add(this.newJackpotLabellabelControl);
            this.payoutSettingsGroupControl.Controls.Add(this.restPlayersLabelControl);
            this.payoutSettingsGroupControl.Controls.Add(this.houseRevenueLabelControl);
            this.payoutSettingsGroupControl.Controls.Add(this.winnerHandLabelControl);
            this.payoutSettingsGroupControl.Controls.Add(this.badBeatHandLabelControl);
            this.payoutSettingsGroupControl.Controls.Add(this.houseRevenuePercentLabelControl);
            this.payoutSettingsGroupControl.Controls.Add(this.restPlayersPercentLabelControl);
            this.payoutSettingsGroupControl.Controls.Add(this.winnerHandPercentLabelControl);
            this.payoutSettingsGroupControl.Controls.Add(this.houseRevenueSpinEdit);
            this.payoutSettingsGroupControl.Controls.Add(this.badBeatHandPercentLabelControl);
            this.payoutSettingsGroupControl.Controls.Add(this.payoutsForParticipantsLabelControl);
            this.payoutSettingsGroupControl.Controls.Add(this.badBeatHandSpinEdit);
            this.payoutSettingsGroupControl.Controls.Add(this.restPlayersSpinEdit);
            this.payoutSettingsGroupControl.Controls.Add(this.winnerHandSpinEdit);
            this.payoutSettingsGroupControl.Location = new System.Drawing.Point(373, 12);
            this.payoutSettingsGroupControl.Name = "payoutSettingsGroupControl";
            this.payoutSettingsGroupControl.Size = new System.Drawing.Size(376, 487);
            this.payoutSettingsGroupControl.TabIndex = 3;
            this.payoutSettingsGroupControl.Text = "Payout settings";
            // 
            // otherPlayersLabelControl
            // 
            this.otherPlayersLabelControl.Appearance.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
            this.otherPlayersLabelControl.Appearance.Options.UseImage = true;
            this.otherPlayersLabelControl.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.otherPlayersLabelControl.Location = new System.Drawing.Point(7, 133);
            this.otherPlayersLabelControl.Name = "otherPlayersLabelControl";
            this.otherPlayersLabelControl.Size = new System.Drawing.Size(87, 20);
            this.otherPlayersLabelControl.TabIndex = 10;
            this.otherPlayersLabelControl.Text = "Other players";
            this.otherPlayersLabelControl.ToolTip = "This sum will be divided equally between all players playing on other tables of this BBJ.\r\nFunds will be paid directly to the balance.";
            // 
            // otherPlayersPercentLabelControl
            // 
            this.otherPlayersPercentLabelControl.Location = new System.Drawing.Point(212, 136);
            this.otherPlayersPercentLabelControl.Name = "otherPlayersPercentLabelControl";
            this.otherPlayersPercentLabelControl.Size = new System.Drawing.Size(11, 13);
            this.otherPlayersPercentLabelControl.TabIndex = 12;
            this.otherPlayersPercentLabelControl.Text = "%";
            // 
            // otherPlayersSpinEdit
            // 
            this.otherPlayersSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.otherPlayersSpinEdit.Location = new System.Drawing.Point(129, 133);
            this.otherPlayersSpinEdit.Name = "otherPlayersSpinEdit";
            this.otherPlayersSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.otherPlayersSpinEdit.Size = new System.Drawing.Size(77, 20);
            this.otherPlayersSpinEdit.TabIndex = 11;
            this.otherPlayersSpinEdit.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
            // 
            // newJackpotFlowLayoutPanel
            // 
            this.newJackpotFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.newJackpotFlowLayoutPanel.Controls.Add(this.newJackpotLabelControl);
            this.newJackpotFlowLayoutPanel.Controls.Add(this.newJackpotPercentLabelControl);
            this.newJackpotFlowLayoutPanel.Location = new System.Drawing.Point(128, 185);
            this.newJackpotFlowLayoutPanel.Name = "newJackpotFlowLayoutPanel";
            this.newJackpotFlowLayoutPanel.Size = new System.Drawing.Size(238, 18);
            this.newJackpotFlowLayoutPanel.TabIndex = 17;
            this.newJackpotFlowLayoutPanel.WrapContents = false;
            // 
            // newJackpotLabelControl
            // 
            this.newJackpotLabelControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.newJackpotLabelControl.Location = new System.Drawing.Point(3, 3);
            this.newJackpotLabelControl.Name = "newJackpotLabelControl";
            this.newJackpotLabelControl.Size = new System.Drawing.Size(57, 13);
            this.newJackpotLabelControl.TabIndex = 0;
            this.newJackpotLabelControl.Text = "newJackpot";
            // 
            // newJackpotPercentLabelControl
            // 
            this.newJackpotPercentLabelControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.newJackpotPercentLabelControl.Location = new System.Drawing.Point(66, 3);
            this.newJackpotPercentLabelControl.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.newJackpotPercentLabelControl.Name = "newJackpotPercentLabelControl";
            this.newJackpotPercentLabelControl.Size = new System.Drawing.Size(11, 13);
            this.newJackpotPercentLabelControl.TabIndex = 1;
            this.newJackpotPercentLabelControl.Text = "%";
            // 
            // payoutWalletsComboBoxEdit
            // 
            this.payoutWalletsComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.payoutWalletsComboBoxEdit.Location = new System.Drawing.Point(309, 218);
            this.payoutWalletsComboBoxEdit.Name = "payoutWalletsComboBoxEdit";
            this.payoutWalletsComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.payoutWalletsComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.payoutWalletsComboBoxEdit.Size = new System.Drawing.Size(59, 20);
            this.payoutWalletsComboBoxEdit.TabIndex = 20;
            this.payoutWalletsComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.payoutWalletsComboBoxEdit_SelectedValueChanged);
            this.payoutWalletsComboBoxEdit.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.payoutWalletsComboBoxEdit_DrawItem);
            // 
            // horizontalSeparator
            // 
            this.horizontalSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalSeparator.Location = new System.Drawing.Point(12, 210);
            this.horizontalSeparator.MaximumSize = new System.Drawing.Size(2000, 2);
            this.horizontalSeparator.MinimumSize = new System.Drawing.Size(0, 2);
            this.horizontalSeparator.Name = "horizontalSeparator";
            this.horizontalSeparator.Size = new System.Drawing.Size(355, 2);
            this.horizontalSeparator.TabIndex = 18;
            // 
            // newJackpotLabellabelControl
            // 
            this.newJackpotLabellabelControl.Location = new System.Drawing.Point(28, 188);
            this.newJackpotLabellabelControl.Name = "newJackpotLabellabelControl";
            this.newJackpotLabellabelControl.Size = new System.Drawing.Size(78, 13);
            this.newJackpotLabellabelControl.TabIndex = 16;
            this.newJackpotLabellabelControl.Text = "Leave in jackpot";
            // 
            // restPlayersLabelControl
            // 
            this.restPlayersLabelControl.Location = new System.Drawing.Point(28, 110);
            this.restPlayersLabelControl.Name = "restPlayersLabelControl";
            this.restPlayersLabelControl.Size = new System.Drawing.Size(98, 13);
            this.restPlayersLabelControl.TabIndex = 7;
            this.restPlayersLabelControl.Text = "Rest players in hand";
            // 
            // houseRevenueLabelControl
            // 
            this.houseRevenueLabelControl.Location = new System.Drawing.Point(28, 162);
            this.houseRevenueLabelControl.Name = "houseRevenueLabelControl";
            this.houseRevenueLabelControl.Size = new System.Drawing.Size(73, 13);
            this.houseRevenueLabelControl.TabIndex = 13;
            this.houseRevenueLabelControl.Text = "House revenue";
            // 
            // winnerHandLabelControl
            // 
            this.winnerHandLabelControl.Location = new System.Drawing.Point(28, 84);
            this.winnerHandLabelControl.Name = "winnerHandLabelControl";
            this.winnerHandLabelControl.Size = new System.Drawing.Size(61, 13);
            this.winnerHandLabelControl.TabIndex = 4;
            this.winnerHandLabelControl.Text = "Winner hand";
            // 
            // badBeatHandLabelControl
            // 
            this.badBeatHandLabelControl.Location = new System.Drawing.Point(28, 58);
            this.badBeatHandLabelControl.Name = "badBeatHandLabelControl";
            this.badBeatHandLabelControl.Size = new System.Drawing.Size(70, 13);
            this.badBeatHandLabelControl.TabIndex = 1;
            this.badBeatHandLabelControl.Text = "Bad beat hand";
            // 
            // helpHyperlinkLabelControl
            // 
            this.helpHyperlinkLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpHyperlinkLabelControl.Appearance.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.knowledgebasearticle;
            this.helpHyperlinkLabelControl.Appearance.Options.UseImage = true;
            this.helpHyperlinkLabelControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpHyperlinkLabelControl.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.helpHyperlinkLabelControl.Location = new System.Drawing.Point(22, 515);
            this.helpHyperlinkLabelControl.Name = "helpHyperlinkLabelControl";
            this.helpHyperlinkLabelControl.Size = new System.Drawing.Size(42, 20);
            this.helpHyperlinkLabelControl.TabIndex = 4;
            this.helpHyperlinkLabelControl.Text = "Help";
            this.helpHyperlinkLabelControl.Click += new System.EventHandler(this.helpHyperlinkLabelControl_Click);
            // 
            // BadBeatJackpotForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(761, 547);
            this.Controls.Add(this.helpHyperlinkLabelControl);
            this.Controls.Add(this.payoutSettingsGroupControl);
            this.Controls.Add(this.requirementsGroupControl);
            this.Controls.Add(this.feeStructureGroupControl);
            this.Controls.Add(this.generalGroupControl);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.saveButton);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.Name = "BadBeatJackpotForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "BadBeatJackpotForm";
            this.Load += new System.EventHandler(this.BadBeatJackpotForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.differPayoutsByTableStakePayoutPanelControl)).EndInit();
            this.differPayoutsByTableStakePayoutPanelControl.ResumeLayout(false);
            this.differPayoutsByTableStakePayoutPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minHighStakeRepositoryItemSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.percentToPayRepositoryItemSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteRepositoryItemHyperLinkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payPercentOfJackpotSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablesHighStakeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.differPayoutsByTableStakeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jackpotNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.houseRevenueSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentJackpotAmountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.restPlayersSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winnerHandSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.badBeatHandSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxFeeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paidJackpotFeeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.forEveryPotTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minRakeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minActivePlayersSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payoutByTableStakeWalletsDxValidationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generalGroupControl)).EndInit();
            this.generalGroupControl.ResumeLayout(false);
            this.generalGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.initialMinAmountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletGroupedComboBoxControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.feeStructureGroupControl)).EndInit();
            this.feeStructureGroupControl.ResumeLayout(false);
            this.feeStructureGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.requirementsGroupControl)).EndInit();
            this.requirementsGroupControl.ResumeLayout(false);
            this.requirementsGroupControl.PerformLayout();
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pocketCardsInTop3ofFullHouseCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minCombinationComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payoutSettingsGroupControl)).EndInit();
            this.payoutSettingsGroupControl.ResumeLayout(false);
            this.payoutSettingsGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.otherPlayersSpinEdit.Properties)).EndInit();
            this.newJackpotFlowLayoutPanel.ResumeLayout(false);
            this.newJackpotFlowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.payoutWalletsComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
