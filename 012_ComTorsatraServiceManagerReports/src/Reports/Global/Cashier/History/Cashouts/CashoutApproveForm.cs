/*
 * Drives the dialog in which an operator spreads a cashout, compulsory cashout or affiliate
 * payment across a user's payment means and then approves it. All data lives in the CashoutBean.
 * The constructor registers callbacks on the bean, and the bean reports loaded wallets, payment
 * means, balance, tax and save results through them. The form pushes edits back through the bean's
 * delegates: WalletChanged, WithdrawalAmountChanged, CalculateTax and Save. Load adapts captions,
 * rows and grid columns to the user type and operation type, and every amount, tax or wallet edit
 * ends in UpdateAmounts, which recomputes totals, warnings and whether the save button is enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Utils;
using ComboBoxEdit = DevExpress.XtraEditors.ComboBoxEdit;
using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;
using MethodInvoker = System.Windows.Forms.MethodInvoker;
using System.Windows.Forms.Integration;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    /// <summary>
    /// Form for distribution cashouts
    /// and approve cashout.
    /// </summary>
    internal partial class CashoutApproveForm : BaseForm
    {
        /// <summary>
        /// Shared state for the whole dialog: the form reads amounts, limits and user details from
        /// it and writes the chosen wallet, tax, comments and rolled-back amount back into it
        /// before calling its delegates.
        /// </summary>
        private readonly CashoutBean bean;

        private const string TOTAL_CASHOUT_AMOUNT = "Cashout amount:";
        private const string TOTAL_PAYMENTS = "Total payments:";
        private const string PAYMENT_AMOUNT = "Payment amount:";
        private const string COMPULSORY_CASHOUT_FROM_USER = "Compulsory cashout from {0} ({1})";
        private const string CASHOUT_FROM_USER = "Cashout at {0} from {1} ({2})";
        private const string APPROVE_PAYMENT_FOR_AFFILIATE = "Approve payment for affiliate {0} ({1})";
        private const string PAYMENT_INFO = "Payment info";
        private const string DISTRIBUTE_PAYMENT = "Distribute payment";

        /// <summary>
        /// The bold tags render because warningLabelControl has AllowHtmlString enabled in the
        /// designer; the placeholder receives a formatted total, optionally followed by its charge
        /// and tax parts.
        /// </summary>
        private const string WITHDRAW_AMOUNT = "Withdraw amount <b>{0}</b>";
        private const string UNDISTRIBUTED_AMOUNT = "Undistributed {0} will be rolled back to user account";
        private const string WITHDRAW_AMOUNT_SHOULD_BE_LESS_CASHOUT_AMOUNT = "Withdraw amount ({0}) should be less then Cashout amount ({1})";
        private const string WITHDRAW_AMOUNT_SHOULD_BE_LESS_USER_BALANCE = "Withdraw amount ({0}) should be less then user balance ({1})";
        private const string APPROVE_PAYMENT = "Approve payment";

        /// <summary>
        /// Used only by the grid tooltip for amount cells that fall below a payment mean's minimum;
        /// the first argument is the rounded minimum and the second is the bean's currency code.
        /// </summary>
        private const string MIN_WITHDRAW_AMOUNT = "Minimum withdraw amount is {0} {1}";

        /// <summary>
        /// Does the bean-independent setup: clears designer placeholder texts, applies shared
        /// styles, masks and tooltip settings, and binds grid columns to row properties by field
        /// name; the public constructor runs this first.
        /// </summary>
        private CashoutApproveForm()
        {
            InitializeComponent();
            // Save stays disabled until UpdateAmounts finds a valid distribution, which cannot
            // happen before the bean has loaded its data.
            EnableSaveButton(false);

            userLabelControl.Text = String.Empty;
            cashLabelControl.Text = String.Empty;
            depositsLabelControl.Text = string.Empty;
            totalWithdrawalsLabelControl.Text = string.Empty;
            cashoutAmountLabelControl.Text = string.Empty;
            warningLabelControl.Text = string.Empty;
            limitExceededPanelControl.Visible = false;
            undistributedAmountLabelControl.Text = null;
            undistributedAmountLabelControl.Visible = false;           

            DevExpressControlHelper.IncludeBarManager(this);
            DevExpressControlHelper.SetStyleForReadonlyControls(this);
            DevExpressControlHelper.SetTextEditMask(taxTextEdit, LocalValidityMasks.Currency);
            DevExpressControlHelper.ConfigureDefaultToolTip(toolTipController);

            // These field names must match property names on the row objects in bean.PaymentMeans,
            // or the grid shows empty cells for that column.
            paymentSystemGridColumn.FieldName = "PaymentSystem";
            statusGridColumn.FieldName = "PaymentMeanStatus";
            paymentMeansGridColumn.FieldName = "Account";
            withdrawalGridColumn.FieldName = "WithdrawalAmount";
            currencyGridColumn.FieldName = "WithdrawalCurrencyCode";
            orderAmountGridColumn.FieldName = "WithdrawalAmountInCurrency";
            depositsGridColumn.FieldName = "Deposit";
        }

        /// <summary>
        /// Chains to the private constructor, then hooks every bean callback to this form so that
        /// data loading and saving, driven by the bean, can update the controls.
        /// </summary>
        public CashoutApproveForm(CashoutBean bean)
            : this()
        {
            this.bean = bean;
            bean.OnSave = OnSave;
            bean.OnPaymentMeansLoaded = OnPaymentMeansLoaded;
            bean.OnWalletsLoaded = OnWalletsLoaded;
            bean.OnBalanceLoaded = OnBalanceLoaded;
            bean.OnTaxLoaded = OnTaxLoaded;

            taxTextEdit.Properties.DisplayFormat.Format = bean.FormatProvider;
            // Tax already paid is shown beside the editor as extra text and is not part of the
            // editable Tax value.
            if (bean.PaidTax > Money.ZERO)
            {
                taxLabelControl.Visible = true;
                taxLabelControl.Text = string.Format(bean.FormatProvider, "(plus {0} already paid)", bean.PaidTax);
            }
        }

        private string AdminComment => adminCommentMemoEdit.Text;

        /// <summary>
        /// Bridges the tax editor and the amount logic: reading yields the editor's decimal, and
        /// writing also runs OnTaxChanged so the bean and labels follow every programmatic change.
        /// </summary>
        private decimal Tax
        {
            get
            {
                var taxEditValue = taxTextEdit.EditValue;
                // An empty or non-decimal edit value counts as zero tax instead of failing.
                return taxEditValue is decimal t ? t : 0m;
            }
            set
            {
                taxTextEdit.EditValue = value;
                OnTaxChanged();
            }
        }

        /// <summary>
        /// Blocks every input after a failed load; the save button is untouched here because it is
        /// already off and only UpdateAmounts turns it on.
        /// </summary>
        private void DisableForm()
        {
            walletComboBoxEdit.Enabled = false;
            userCommentMemoEdit.Enabled = false;
            adminCommentMemoEdit.Enabled = false;
            meansGridControl.Enabled = false;
            commentToUserMemoEdit.Enabled = false;
        }

        private void EnableSaveButton(bool enable)
        {
            saveButton.Enabled = enable;
        }

        private void EnableWalletEditor(bool enabled)
        {
            walletComboBoxEdit.Enabled = enabled;
        }

        /// <summary>
        /// Runs when the bean finishes loading wallet types; on failure, or when real-money rules
        /// reject the wallet, the form is disabled.
        /// </summary>
        private void OnWalletsLoaded(bool isLoaded)
        {
            // Invoke runs the delegate on the form's UI thread, so the bean may raise this
            // callback from any thread; the same pattern appears in every On...Loaded handler.
            Invoke((MethodInvoker) delegate
            {
                if (isLoaded)
                {
                    ComboHelper.AddComboDictionaryItems(
                        bean.WalletTypes.ToDictionary(pair => pair.Key, pair => pair.Value.Name),
                        bean.SelectedWalletType,
                        walletComboBoxEdit);

                    // With cash auto-conversion on, only the first wallet type's attributes are
                    // checked; if it lacks the External flag the error icon is set and the form is
                    // locked.
                    if (bean.CashAutoConversionFeatureEnabled
                        && !bean.WalletTypes.Values.First().WalletAttribute.HasFlag(WalletAttribute.External))
                    {
                        errorProvider.SetError(walletComboBoxEdit, "Cashouts are available only for real money");
                        DisableForm();
                    }
                }
                else
                {
                    DisableForm();
                }
            });
        }

        /// <summary>
        /// Fills the user header and the grid once payment means arrive; player-only details such
        /// as the status icon and deposits text are set only for players.
        /// </summary>
        private void OnPaymentMeansLoaded(bool isLoaded)
        {
            Invoke((MethodInvoker) delegate
            {
                if (isLoaded)
                {
                    // Non-players show the caption text instead of the player status icon, and the
                    // icon becomes visible only for players.
                    bool isPlayer = bean.UserType.Equals(bean.UserTypes.Player);

                    userLayoutControlItem.TextVisible = !isPlayer;
                    playerStatusPictureEdit.Visible = isPlayer;

                    if (isPlayer)
                    {
                        BLBaseGUID userStatus = bean.UserStatus;
                        // A null trusted flag is treated as not trusted for both the icon and its
                        // tooltip.
                        bool trusted = bean.TrustedUser ?? false;
                        PlayerStatus status =
                            new PlayerStatusEnumConverter(bean.PlayerStatuses).CreateEnum(userStatus);

                        playerStatusPictureEdit.Image = PlayerStatusUtils.GetStatusImage(status, trusted);
                        playerStatusPictureEdit.ToolTip =
                            bean.PlayerStatusNames[userStatus] + "\n" +
                            (trusted ? "Player is Trusted" : "Player is not Trusted");

                        depositsLabelControl.Text = GetTotalText(bean.TotalDeposits, bean.LastDeposit);
                    }

                    // Binding here lets the grid show rows; RowCellStyle and CustomColumnSort then
                    // read the same IPaymentMean objects by row handle.
                    meansGridControl.DataSource = bean.PaymentMeans;
                    totalWithdrawalsLabelControl.Text = GetTotalText(bean.TotalWithdrawals, bean.LastWithdrawal);
                }
                else
                {
                    DisableForm();
                }
            });
        }

        /// <summary>
        /// Shows the available cash balance and triggers the first full recalculation, since limits
        /// and Save availability depend on the balance.
        /// </summary>
        private void OnBalanceLoaded(bool isLoaded)
        {
            Invoke((MethodInvoker) delegate
            {
                if (isLoaded)
                {
                    // AvailableCashBalance is read through Value, so it must hold a value whenever
                    // the bean reports success.
                    string balance = bean.AvailableCashBalance.Value.ToString("n");
                    // Compulsory cashouts show the balance without a currency code and set the
                    // cashout amount label here, because Load sets that label only for the other
                    // operation types.
                    if (bean.OperationType == CashoutBean.CashoutOperationType.CompulsoryCashout)
                    {
                        cashLabelControl.Text = balance;
                        cashoutAmountLabelControl.Text = bean.CashoutAmount.ToString(bean.FormatProvider);
                    }
                    else
                    {
                        cashLabelControl.Text = balance + " " + bean.CurrencyCode;
                    }

                    // Recomputes tax and totals against the new balance, then re-enables the
                    // wallet editor that walletComboBoxEdit_CloseUp disabled while reloading.
                    OnWithdrawalChanged();
                    EnableWalletEditor(true);
                }
                else
                {
                    DisableForm();
                }
            });
        }

        /// <summary>
        /// Applies the tax the bean loaded; a failed load leaves the tax rows and value as they are
        /// and does not disable the form.
        /// </summary>
        private void OnTaxLoaded(bool isLoaded)
        {
            // Returns before Invoke, so nothing is marshalled to the UI thread in the failure
            // case.
            if (!isLoaded)
            {
                return;
            }

            Invoke((MethodInvoker) delegate
            {
                DevExpressControlHelper.ShowLayoutItem(taxLayoutControlItem, bean.TaxEnabled);
                DevExpressControlHelper.ShowLayoutItem(availableToWithdrawLayoutControlItem, bean.TaxEnabled);
                // Assigning through the Tax property also runs OnTaxChanged, which updates the
                // bean, the labels and the save button.
                Tax = bean.Tax.Value;
            });
        }

        /// <summary>
        /// Receives the save result: success closes the dialog, failure re-enables Withdraw so the
        /// operator can retry after saveButton_Click disabled it.
        /// </summary>
        private void OnSave(bool isLoaded)
        {
            Invoke((MethodInvoker) delegate
            {
                if (isLoaded)
                {
                    Close();
                }
                else
                {
                    EnableSaveButton(true);
                }
            });
        }

        /// <summary>
        /// Configures the dialog for the bean's user type and operation type before it is shown;
        /// the bean's data arrives later through the load callbacks.
        /// </summary>
        private void CashoutApproveForm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // Binds the hosted player attributes view through its DataContext to a view model
            // built from the bean's attribute list.
            playerAttributesFieldView.DataContext = new PlayerAttributeListViewModel(bean.PlayerAttributes);

            // Without permission to view payment means, the hyperlink editor is removed so cells
            // cannot open details, and the column cannot take focus.
            if (!bean.ViewPaymentMeansEnabled)
            {
                paymentMeansGridColumn.ColumnEdit = null;
                paymentMeansGridColumn.OptionsColumn.AllowFocus = false;
            }

            var userTypes = bean.UserTypes;
            var type = bean.UserType;
            bool isPlayer = type.Equals(userTypes.Player);
            // The deposits column and per-cell styling (red invalid amounts, bold preferred means)
            // apply only to players and agents; other user types get neither.
            if (isPlayer || type.Equals(userTypes.Agent))
            {
                depositsGridColumn.Visible = true;
                meansGridView.RowCellStyle += meansGridView_RowCellStyle;
            }
            else
            {
                depositsGridColumn.Visible = false;
            }

            if (isPlayer)
            {
                totalWithdrawalsLayoutControlItem.Text = "Withdrawals:";
            }
            else
            {
                // Non-players have no deposits summary row; its text is set only for players in
                // OnPaymentMeansLoaded.
                cashoutInfoLayoutControl.HideItem(depositsLayoutControlItem);
            }

            userLayoutControlItem.Text = bean.UserTypeString + ":";
            userLabelControl.Text = bean.UserLogin + " (" + bean.FullName + ")";
            // The mask is set here on the repository item, so every withdrawal cell editor in the
            // grid accepts currency input.
            DevExpressControlHelper.SetTextEditMask(withdrawalRepositoryItemTextEdit, LocalValidityMasks.Currency);

            withdrawalGridColumn.FieldName = "WithdrawalAmount";
            currencyGridColumn.FieldName = "WithdrawalCurrencyCode";

            var formatProvider = bean.FormatProvider;
            withdrawalGridColumn.DisplayFormat.FormatType = FormatType.Custom;
            withdrawalGridColumn.DisplayFormat.Format = formatProvider;
            orderAmountGridColumn.DisplayFormat.FormatType = FormatType.Custom;
            orderAmountGridColumn.DisplayFormat.Format = formatProvider;

            // Each operation type sets its own captions and window title; Cashout and Payment show
            // the fixed cashout amount here, while CompulsoryCashout gets it from OnBalanceLoaded
            // and OnTaxChanged.
            switch (bean.OperationType)
            {
                case CashoutBean.CashoutOperationType.Cashout:

                    cashoutAmountLayoutControlItem.Text = TOTAL_CASHOUT_AMOUNT;
                    walletComboBoxEdit.Visible = false;
                    cashoutAmountLabelControl.Text = bean.CashoutAmount.ToString(formatProvider);
                    userCommentMemoEdit.Text = bean.UserComment;
                    if (!bean.ShowComment)
                    {
                        HideUserCommentItem();
                    }
                    Text = string.Format(
                        formatProvider,
                        CASHOUT_FROM_USER,
                        bean.CashoutAmount,
                        bean.UserLogin,
                        bean.FullName);

                    break;

                case CashoutBean.CashoutOperationType.CompulsoryCashout:

                    HideUserCommentItem();
                    Text = string.Format(
                        COMPULSORY_CASHOUT_FROM_USER,
                        bean.UserLogin,
                        bean.FullName);
                    break;

                case CashoutBean.CashoutOperationType.Payment:

                    cashoutInfoLayoutControl.HideItem(userBalanceLayoutControlItem);
                    totalWithdrawalsLayoutControlItem.Text = TOTAL_PAYMENTS;
                    cashoutAmountLayoutControlItem.Text = PAYMENT_AMOUNT;
                    HideUserCommentItem();
                    walletComboBoxEdit.Visible = false;
                    cashoutAmountLabelControl.Text = bean.CashoutAmount.ToString(formatProvider);
                    cashoutGroupControl.Text = PAYMENT_INFO;
                    meansGroupControl.Text = DISTRIBUTE_PAYMENT;
                    Text = string.Format(
                        APPROVE_PAYMENT_FOR_AFFILIATE,
                        bean.UserLogin,
                        bean.FullName);
                    saveButton.Text = APPROVE_PAYMENT;
                    Height -= userBalanceLayoutControlItem.Height + userBalanceLayoutControlItem.Height;
                    break;
            }

            // With tax enabled both tax rows are passed false here, and OnTaxLoaded later passes
            // bean.TaxEnabled for them once the tax is known; without tax both rows are removed
            // through the layout helper.
            if (bean.TaxEnabled)
            {
                DevExpressControlHelper.ShowLayoutItem(taxLayoutControlItem, false);
                DevExpressControlHelper.ShowLayoutItem(availableToWithdrawLayoutControlItem, false);
            }
            else
            {
                DevExpressControlHelper.HideLayoutControlItem(
                    taxLayoutControlItem,
                    cashoutInfoLayoutControl,
                    this);
                DevExpressControlHelper.HideLayoutControlItem(
                    availableToWithdrawLayoutControlItem,
                    cashoutInfoLayoutControl,
                    this);
            }

            // Taken after the hide and resize steps above, so the dialog cannot be shrunk below
            // the size it settled at.
            MinimumSize = new Size(Width, Height);

            // Re-anchoring makes later resizing stretch the grid panel vertically while the info
            // group keeps its height.
            cashoutGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            distributePanelControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Hides the user comment and also removes its table row, so the comment group's remaining
        /// rows share the freed height instead of leaving a gap.
        /// </summary>
        private void HideUserCommentItem()
        {
            cashoutInfoLayoutControl.HideItem(userCommentLayoutControlItem);
            int rowIndex = userCommentLayoutControlItem.OptionsTableLayoutItem.RowIndex;
            // The item sets no row index in the designer, so this uses the default, the first row,
            // which is the auto-sized one.
            commentLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.RemoveAt(rowIndex, true);
        }

        /// <summary>
        /// Converts the typed text of a withdrawal cell into Money that keeps the wallet of the
        /// value currently in the focused cell.
        /// </summary>
        private void withdrawalRepositoryItemTextEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            var oldValue = e.Value;
            // A value that is already Money has been parsed before and is passed through
            // unchanged.
            if (oldValue is Money)
            {
                return;
            }

            decimal decimalValue = NumericUtils.ParseDecimal(oldValue);
            // The focused cell is the withdrawal cell being edited, so its current value is the
            // Money whose wallet the new amount keeps.
            var paymentMean = (Money) meansGridView.GetFocusedValue();
            e.Value = new Money(decimalValue, paymentMean.Wallet, convert: false);
        }

        /// <summary>
        /// Reloads data for a newly picked wallet; the bean's reload eventually calls
        /// OnBalanceLoaded, which re-enables the wallet editor and recalculates Save.
        /// </summary>
        private void walletComboBoxEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            // A cancelled popup is ignored; so is the case where the popup value equals the
            // current selection.
            if ((e.CloseMode == PopupCloseMode.Cancel) || bean.SelectedWalletType.Equals(e.Value))
            {
                return;
            }

            // Both the editor and Withdraw stay off until the bean reports the reloaded balance,
            // so no save can go out with amounts from the previous wallet.
            EnableWalletEditor(false);
            EnableSaveButton(false);
            bean.SelectedWalletType = ((ComboDictionaryItem<BLBaseGUID>) e.Value).Key;
            meansGridControl.RefreshDataSource();
            bean.WalletChanged?.Invoke();
        }

        /// <summary>
        /// Handles changes in the withdrawal column only: the bean gets the new amount first and
        /// then the totals are recomputed.
        /// </summary>
        private void meansGridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column != withdrawalGridColumn)
            {
                return;
            }

            if (bean.WithdrawalAmountChanged != null)
            {
                var paymentMean = (IPaymentMean) meansGridView.GetRow(e.RowHandle);
                // The typed value is parsed to a decimal and wrapped in the row's existing wallet,
                // so the row cannot change currency through editing.
                bean.WithdrawalAmountChanged(paymentMean, new Money(NumericUtils.ParseDecimal(e.Value), paymentMean.WithdrawalAmount.Wallet, convert: false));
            }

            OnWithdrawalChanged();
        }

        /// <summary>
        /// Pushes the tax into the bean and updates labels before UpdateAmounts, since
        /// UpdateAmounts reads errorProvider to decide whether Save is allowed.
        /// </summary>
        private void OnTaxChanged()
        {
            bean.Tax = new Money(Tax, bean.SelectedWalletType, convert: false);

            // For compulsory cashouts tax is added on top: charge 70 plus tax 5 makes the cashout
            // amount 75.
            if (bean.IsCompulsory)
            {
                var charge = new Money(bean.ChargeAmount, bean.SelectedWalletType, convert: false);
                bean.CashoutAmount = charge + bean.Tax;
                cashoutAmountLabelControl.Text = bean.CashoutAmount.ToString(bean.FormatProvider);
            }
            else
            {
                // For other cashouts tax comes out of the amount: cashout 100 minus tax 5 leaves
                // 95 available to withdraw.
                Money amountToWithdraw = bean.CashoutAmount - bean.Tax;
                availableToWithdrawLabelControl.Text = amountToWithdraw.ToString(bean.FormatProvider);
                // A tax equal to the cashout amount is rejected as well, because it would leave
                // nothing to withdraw; the error blocks Save through errorProvider.HasErrors.
                if (bean.Tax >= bean.CashoutAmount)
                {
                    errorProvider.SetError(taxTextEdit, "Tax amount cannot be greater than cashout amount");
                    availableToWithdrawLabelControl.ForeColor = Color.Red;
                }
                else
                {
                    errorProvider.SetError(taxTextEdit, null);
                    availableToWithdrawLabelControl.ForeColor = Color.Empty;
                }
            }

            UpdateAmounts();
        }

        /// <summary>
        /// Recalculation entry point after a balance load or a withdrawal edit; for compulsory
        /// cashouts it first has the bean recompute tax from the new charge.
        /// </summary>
        private void OnWithdrawalChanged()
        {
            if (bean.IsCompulsory)
            {
                var charge = new Money(bean.ChargeAmount, bean.SelectedWalletType, convert: false);
                availableToWithdrawLabelControl.Text = charge.ToString(bean.FormatProvider);
                // CalculateTax is expected to store its result in bean.Tax, which the next line
                // copies into the editor.
                bean.CalculateTax?.Invoke(charge);
                // Setting Tax runs OnTaxChanged, which itself calls UpdateAmounts, so in the
                // compulsory case UpdateAmounts runs twice.
                Tax = bean.Tax.Value;
            }

            UpdateAmounts();
        }

        /// <summary>
        /// Central recalculation: combines charge and tax, stores the remainder that returns to the
        /// user, updates the warnings and limit indicator, and decides whether Withdraw is enabled.
        /// </summary>
        private void UpdateAmounts()
        {
            var charge = new Money(bean.ChargeAmount, bean.SelectedWalletType, convert: false);
            var tax = new Money(Tax, bean.SelectedWalletType, convert: false);
            var charges = charge + tax;
            // Example: cashout 100, charge 70, tax 5 gives charges 75 and RolledBack 25; with
            // charges 110 the remainder is clamped to 0.
            bean.RolledBack = Math.Max(0, bean.CashoutAmount.Value - charges.Value);

            // The charges may equal the cashout amount exactly; only exceeding it counts as
            // incorrect.
            bool correctWithdrawAmount = charges.Value <= bean.CashoutAmount.Value;
            // Compulsory cashouts are checked against the available cash balance, every other type
            // against the cashout amount.
            bool isWithdrawalAmountLessCurrentBalance = bean.IsCompulsory
                                                            ? charges.Value <= bean.AvailableCashBalance.Value
                                                            : correctWithdrawAmount;

            // Withdraw needs a positive charge, every row at zero or at its minimum, totals within
            // the applicable bound, and no tax error.
            EnableSaveButton(
                bean.ChargeAmount > 0 &&
                bean.PaymentMeans.All(IsWithdrawAmountCorrect) &&
                isWithdrawalAmountLessCurrentBalance &&
                !errorProvider.HasErrors);

            warningLabelControl.ForeColor = isWithdrawalAmountLessCurrentBalance
                ? Color.Black
                : Color.Red;

            if (isWithdrawalAmountLessCurrentBalance)
            {
                // With tax enabled the bold total is followed by its parts, e.g. 75 (70 + 5);
                // without tax only the total is shown.
                string amountString = string.Format(
                    bean.FormatProvider,
                    bean.TaxEnabled ? "<b>{0}</b> ({1} + {2})" : "<b>{0}</b>",
                    charges,
                    charge,
                    tax);

                warningLabelControl.Text = string.Format(WITHDRAW_AMOUNT, amountString);

                // The rolled-back note appears only for regular cashouts that are partly
                // distributed, i.e. charges strictly between zero and the cashout amount.
                bool showRolledBackAmount = bean.OperationType == CashoutBean.CashoutOperationType.Cashout &&
                                            charges > Money.ZERO &&
                                            charges < bean.CashoutAmount;

                if (showRolledBackAmount)
                {
                    undistributedAmountLabelControl.Text = string.Format(
                        bean.FormatProvider,
                        UNDISTRIBUTED_AMOUNT,
                        new Money(bean.RolledBack, bean.SelectedWalletType, convert: false));

                    undistributedAmountLabelControl.Visible = true;
                }
                else
                {
                    undistributedAmountLabelControl.Text = null;
                    undistributedAmountLabelControl.Visible = false;
                }

                // Limits are checked against charge plus tax, not against the charge alone.
                string errors = GetCashoutLimitsErrors(charges.Value, bean.CashoutLimitsState);
                ShowLimitsErrors(errors);
            }
            else
            {
                // In the error messages the tax case shows only the parts, e.g. 70 + 5, while the
                // no-tax case shows the total.
                string amountString = string.Format(
                    bean.FormatProvider,
                    bean.TaxEnabled ? "{1} + {2}" : "{0}",
                    charges,
                    charge,
                    tax);

                // Exceeding the cashout amount takes precedence; the balance message appears only
                // when the amount is fine but a compulsory cashout exceeds the balance.
                warningLabelControl.Text = !correctWithdrawAmount
                    ? string.Format(bean.FormatProvider, WITHDRAW_AMOUNT_SHOULD_BE_LESS_CASHOUT_AMOUNT, amountString, bean.CashoutAmount)
                    : string.Format(bean.FormatProvider, WITHDRAW_AMOUNT_SHOULD_BE_LESS_USER_BALANCE, amountString, bean.AvailableCashBalance);
            }

            // Totals are refreshed on every recalculation so the total withdrawals text stays
            // current.
            totalWithdrawalsLabelControl.Text = GetTotalText(bean.TotalWithdrawals, bean.LastWithdrawal);
        }

        /// <summary>
        /// Shows the limit warning icon and text only when there are messages, and puts the full
        /// message list in their tooltips.
        /// </summary>
        private void ShowLimitsErrors(string errors)
        {
            if (string.IsNullOrEmpty(errors))
            {
                limitExceededPictureEdit.ToolTip = null;
                limitExceededLabelControl.ToolTip = null;
                limitExceededPanelControl.Visible = false;
            }
            else
            {
                limitExceededPictureEdit.ToolTip = errors;
                limitExceededLabelControl.ToolTip = errors;
                limitExceededPanelControl.Visible = true;
            }
        }

        /// <summary>
        /// Builds one message per cashout limit the amount would break; in every limit a zero value
        /// means that limit is not set.
        /// </summary>
        private string GetCashoutLimitsErrors(decimal withdrawAmount, CashoutLimitsState cashoutLimitsState)
        {
            // Nothing is reported for a zero amount or when no limit state has been loaded.
            if (withdrawAmount == 0)
            {
                return null;
            }

            if (cashoutLimitsState == null)
            {
                return null;
            }

            var formatProvider = bean.FormatProvider;
            BLBaseGUID wallet = bean.SelectedWalletType;
            CashoutLimits limits = cashoutLimitsState.Limits;
            var errors = new List<string>();

            decimal minError = limits.MinSingle;
            // Example: MinSingle 20 with a withdrawal of 15 adds the minimum message; MinSingle 0
            // never does.
            if (minError != 0 && minError > withdrawAmount)
            {
                errors.Add(
                    string.Format(
                        formatProvider,
                        "Min single cashout is {0}.",
                        new Money(minError, wallet, convert: false)));
            }

            decimal maxError = limits.MaxSingle;
            if (maxError != 0 && maxError < withdrawAmount)
            {
                errors.Add(
                    string.Format(
                        formatProvider,
                        "Max single cashout is {0}.",
                        new Money(maxError, wallet, convert: false)));
            }

            int periodHours = limits.PeriodHours;
            decimal limitForPeriod = limits.MaxAmountForPeriod;
            decimal cashoutAmountForPeriod = cashoutLimitsState.CashoutsAmount;
            // The period check includes the pending amount: limit 1000, 800 already withdrawn and
            // 250 now gives 1050, which exceeds the limit.
            if (limitForPeriod != 0 && limitForPeriod < cashoutAmountForPeriod + withdrawAmount)
            {
                errors.Add(
                    string.Format(
                        formatProvider,
                        "Total cashouts amount limit exceeded. Limit: {0} per {1} hours; {2} already withdraw.",
                        new Money(limitForPeriod, wallet, convert: false),
                        periodHours,
                        new Money(cashoutAmountForPeriod, wallet, convert: false)));
            }

            int cashoutNumber = limits.MaxNumberForPeriod;
            // Counts the pending cashout as one more: with a limit of 3 and 3 already made, 3 < 4
            // reports the limit as reached.
            if (cashoutNumber != 0 && cashoutNumber < cashoutLimitsState.CashoutsNumber + 1)
            {
                errors.Add(
                    string.Format(
                        formatProvider, "Number of cashouts limit has been reached. Limit: {0} per {1} hours.",
                        cashoutNumber, periodHours));
            }

            // Each message is tagged when the limits are personal rather than general.
            if (cashoutLimitsState.PersonalLimits)
            {
                errors = errors.Select(error => error + " [(Personal limit)]").ToList();
            }

            // An empty list is passed on as well; ShowLimitsErrors hides the indicator when the
            // resulting string is null or empty.
            return errors.GetMultiLineString();
        }

        /// <summary>
        /// Formats a money total and, when a last date exists, appends how many calendar days ago
        /// it was, compared by date only against the time zone manager's UTC now.
        /// </summary>
        private string GetTotalText(Money total, DateTime? lastDateTime)
        {
            string result = total.ToString(bean.FormatProvider);
            if (lastDateTime == null)
            {
                return result;
            }

            DateTime now = TimeZoneManager.Instance.GetUtcNow();
            // Only dates are compared, so 23:59 yesterday and 00:01 today are one day apart; three
            // days gives "(latest 3 days ago)".
            int days = (now.Date - lastDateTime.Value.Date).Days;
            switch (days)
            {
                case 0:
                    return result + " (latest today)";
                case 1:
                    return result + " (latest yesterday)";
                default:
                    return result + $" (latest {days} days ago)";
            }
        }

        /// <summary>
        /// Copies the comments and current tax into the bean, then asks the bean to save; OnSave
        /// later closes the form or re-enables the button.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            bean.AdminComment = AdminComment;
            bean.CommentToUser = commentToUserMemoEdit.Text;
            bean.Tax = new Money(Tax, bean.SelectedWalletType, convert: false);

            // Disabled before saving so a second click cannot start another save while the first
            // is pending.
            EnableSaveButton(false);
            bean.Save?.Invoke();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Colours invalid withdrawal and order amount cells red and bolds the player's preferred
        /// payment system and payment means; attached only for players and agents.
        /// </summary>
        private void meansGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var mean = (IPaymentMean) meansGridView.GetRow(e.RowHandle);

            // Both amount cells of a row turn red when its withdrawal is above zero but below the
            // row's minimum.
            if (e.Column == withdrawalGridColumn || e.Column == orderAmountGridColumn)
            {
                if (!IsWithdrawAmountCorrect(mean))
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }

            var cashoutMean = mean as BLPlayerCashoutMean;
            if (cashoutMean == null)
            {
                return;
            }

            // Bold highlighting applies only to player cashout means, since only they carry the
            // selected payment mean to compare.
            if (e.Column == paymentSystemGridColumn && IsPaymentSystemSelectedByUser(cashoutMean) ||
                e.Column == paymentMeansGridColumn && IsCashoutMeanSelectedByUser(cashoutMean))
            {
                e.Appearance.FontStyleDelta |= FontStyle.Bold;
            }
        }

        /// <summary>
        /// Custom sort for the payment system and payment means columns: rows the user selected
        /// come first, the rest are ordered by ordinal text comparison.
        /// </summary>
        private void meansGridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            var mean1 = (IPaymentMean) e.RowObject1;
            var mean2 = (IPaymentMean) e.RowObject2;
            bool selected1 = false, selected2 = false;
            if (e.Column == paymentSystemGridColumn)
            {
                selected1 = IsPaymentSystemSelectedByUser(mean1);
                selected2 = IsPaymentSystemSelectedByUser(mean2);
            }
            if (e.Column == paymentMeansGridColumn)
            {
                var mean = mean1 as BLPlayerCashoutMean;
                selected1 = mean != null && IsCashoutMeanSelectedByUser(mean);

                mean = mean2 as BLPlayerCashoutMean;
                selected2 = mean != null && IsCashoutMeanSelectedByUser(mean);
            }
            // Selection decides the order whenever either row is selected; two selected rows
            // compare equal here.
            if (selected1 || selected2)
            {
                // Reversed comparison puts selected rows first: selected1 true and selected2 false
                // gives -1, so row 1 sorts ahead.
                e.Result = selected2.CompareTo(selected1);
            }
            else
            {
                // Null values compare as empty strings, and the comparison is ordinal, so case and
                // culture do not affect the order.
                e.Result = String.Compare((e.Value1 ?? string.Empty).ToString(), (e.Value2 ?? string.Empty).ToString(), StringComparison.Ordinal);
            }
            e.Handled = true;
        }

        /// <summary>
        /// True only when the bean holds a preferred payment system id and it equals the row's
        /// selected payment system.
        /// </summary>
        private bool IsPaymentSystemSelectedByUser(IPaymentMean paymentMean)
        {
            return bean.PaymentSystemId != null && 
                   bean.PaymentSystemId.Equals(paymentMean.PaymentSystem.Selected);
        }

        /// <summary>
        /// A payment mean counts as chosen only if its payment system also matches, so the same
        /// means id under another system is not highlighted.
        /// </summary>
        private bool IsCashoutMeanSelectedByUser(BLPlayerCashoutMean playerCashoutMean)
        {
            return IsPaymentSystemSelectedByUser(playerCashoutMean) && 
                bean.PaymentMeansId != null && 
                bean.PaymentMeansId.Equals(playerCashoutMean.PaymentMean);
        }

        /// <summary>
        /// Opens payment means details for the focused row through the bean; rows that are not
        /// player cashout means, or have no Guid, are ignored.
        /// </summary>
        private void paymentMeansRepositoryItemHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            var playerCashoutMean = meansGridView.GetRow(meansGridView.FocusedRowHandle) as BLPlayerCashoutMean;
            if (playerCashoutMean?.Guid == null)
            {
                return;
            }
            bean.ViewPaymentMeans?.Invoke(playerCashoutMean);
        }

        /// <summary>
        /// Supplies a tooltip only over withdrawal or order amount cells of rows whose amount is
        /// invalid; in all other cases e.Info stays unset.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl != meansGridControl)
            {
                return;
            }

            GridHitInfo hitInfo = meansGridView.CalcHitInfo(e.ControlMousePosition);
            if (hitInfo.InRowCell && (hitInfo.Column == withdrawalGridColumn || hitInfo.Column == orderAmountGridColumn))
            {
                var paymentMean = (IPaymentMean) meansGridView.GetRow(hitInfo.RowHandle);
                // Valid rows return early, so rows without an error get no cell tooltip from this
                // handler.
                if (IsWithdrawAmountCorrect(paymentMean))
                {
                    return;
                }

                var cellToolTipInfo = new CellToolTipInfo(hitInfo.RowHandle, hitInfo.Column, paymentMean.WithdrawalAmount);
                // Adding 0.005 before rounding to two places pushes most fractional minimums up,
                // e.g. 12.341 becomes 12.346 and is shown as 12.35.
                var errorMessage = string.Format(MIN_WITHDRAW_AMOUNT, Math.Round(paymentMean.MinWithdrawalAmount + 0.005m, 2), bean.CurrencyCode);
                e.Info = new ToolTipControlInfo(cellToolTipInfo, errorMessage);
            }
        }

        /// <summary>
        /// Zero means the row is not used and is always accepted; any other amount must reach the
        /// row's minimum.
        /// </summary>
        private bool IsWithdrawAmountCorrect(IPaymentMean paymentMean)
        {
            return paymentMean.WithdrawalAmount.Value == decimal.Zero ||
                paymentMean.WithdrawalAmount.Value >= paymentMean.MinWithdrawalAmount;
        }

        /// <summary>
        /// Tax edited by hand is applied once the editor passes validation, which updates the bean,
        /// the labels and the save button.
        /// </summary>
        private void taxTextEdit_Validated(object sender, EventArgs e)
        {
            OnTaxChanged();
        }

        /// <summary>
        /// Shows a decimal tax as Money in the selected wallet, formatted by the bean's format
        /// provider; other values keep the default text.
        /// </summary>
        private void taxTextEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            var editValue = e.Value;
            if (editValue is decimal v)
            {
                var money = new Money(v, bean.SelectedWalletType, convert: false);
                e.DisplayText = money.ToString(bean.FormatProvider);
            }
        }
    }
}
