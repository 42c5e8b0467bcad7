/*
 * Edits per-wallet P2P transfer limits in a grid bound to the bean's TransferLimits list. The
 * public constructor registers the bean's load and save callbacks. After a successful load, those
 * callbacks bind the grid and enable Save; after a successful save, they close the form. Both
 * callbacks run on the UI thread through Invoke. On Load, a non-null login hides the state,
 * wallet-limit and apply-to-all controls, and the money columns get the bean's format provider and
 * input masks. Clicking Save copies the checkbox into the bean, disables the button and calls
 * bean.Save. Zero limit values are shown as gray "Not limited" text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits
{
    internal partial class TransferLimitsForm : BaseForm
    {
        #region Fields

        /// <summary>
        /// Supplies the rows, login, format provider and load/save callbacks; only the public
        /// constructor assigns it, so handlers can rely on it being set.
        /// </summary>
        private readonly TransferLimitsBean bean;
        /// <summary>
        /// Maps the bound bool Enabled value to its combo text; used both to fill the combo items
        /// and to format cells.
        /// </summary>
        private readonly Dictionary<bool, string> states;
        private readonly Dictionary<bool, string> walletLimits;
        /// <summary>
        /// The four numeric columns where zero means no limit; the display-text, cell-style and
        /// tooltip handlers all test membership here.
        /// </summary>
        private GridColumn[] limitColumns;
        private const string walletLimitTooltip = "If 'Same wallet only' is set:\n" +
                                     " - transfer allowed in preferred wallet only\n" +
                                     " - sender and recipient must have the same preferred wallets";

        #endregion Fields

        #region Init

        /// <summary>
        /// Private, so it is only reached through this() from the bean constructor. Field names are
        /// bound here because the designer leaves them unset.
        /// </summary>
        private TransferLimitsForm()
        {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);

            walletGridColumn.FieldName = "Wallet";
            maxSingleTransferLimiGridColumn.FieldName = "MaxSingleTransfer";
            // Columns bind by property name, so this string must match the bound property exactly
            // or the column stays empty.
            transfersAmountGridColumn.FieldName = "TranfersLimitForPeriod"; // Pay attention to misspelling
            transfersNumberLimitGridColumn.FieldName = "TranfersNumberLimitForPeriod";
            limitPeriodGridColumn.FieldName = "LimitPeriodDays";
            // Save stays off until UpdateGUIAfterLoading reports a successful load.
            EnableSaving(false);

            states = new Dictionary<bool, string> { { true, "Enabled" }, { false, "Disabled" } };
            // With the text editor disabled, the user can only pick list items, so parsing
            // receives combo items rather than typed text.
            var stateComboEditor = new RepositoryItemComboBox
            {
                TextEditStyle = TextEditStyles.DisableTextEditor
            };
            stateComboEditor.ParseEditValue += stateComboBox_ParseEditValue;
            stateComboEditor.FormatEditValue += stateComboBox_FormatEditValue;
            ComboHelper.AddComboDictionaryItems(states, stateComboEditor);

            stateGridColumn.FieldName = "Enabled";
            stateGridColumn.ColumnEdit = stateComboEditor;

            walletLimits = new Dictionary<bool, string> { { true, "Same wallet only" }, { false, "Not limited" } };
            var walletLimitComboEditor = new RepositoryItemComboBox
            {
                TextEditStyle = TextEditStyles.DisableTextEditor
            };
            // The state parse handler is reused because it only unwraps the bool key of a
            // ComboDictionaryItem, which works for either dictionary.
            walletLimitComboEditor.ParseEditValue += stateComboBox_ParseEditValue;
            walletLimitComboEditor.FormatEditValue += walletLimitComboBox_FormatEditValue;
            ComboHelper.AddComboDictionaryItems(walletLimits, walletLimitComboEditor);

            walletLimitGridColumn.FieldName = "SameWalletOnly";
            walletLimitGridColumn.ColumnEdit = walletLimitComboEditor;

            // The info icon marks the header; the same tooltip text is also shown over cells by
            // the tooltip controller below.
            walletLimitGridColumn.Image = Resources.info;
            walletLimitGridColumn.ImageAlignment = StringAlignment.Far;
            walletLimitGridColumn.ToolTip = walletLimitTooltip;

            gridView.RowCellStyle += gridView_RowCellStyle;
            // A dedicated controller lets GetActiveObjectInfo supply per-cell tooltips.
            ToolTipController toolTipController = new DevExpress.Utils.ToolTipController();
            this.gridControl.ToolTipController = toolTipController;
            toolTipController.GetActiveObjectInfo += toolTipController_GetActiveObjectInfo;

            limitColumns = new[]
            {
                maxSingleTransferLimiGridColumn,
                transfersNumberLimitGridColumn,
                transfersAmountGridColumn,
                limitPeriodGridColumn
            };
            gridView.CustomColumnDisplayText += gridView_CustomColumnDisplayText;
        }

        /// <summary>
        /// Only zero values in limit columns are relabeled, e.g. an int 0 in the period column or a
        /// Money whose Value is 0 shows "Not limited"; all other cells keep their default text.
        /// </summary>
        private void gridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            bool isLimitColumn = limitColumns.Contains(e.Column);
            if (!isLimitColumn)
                return;

            object value = e.Value;
            // && binds tighter than ||, so this reads (int and zero) or (Money and zero).
            if (value is int && (int)value == 0 ||
                value is Money && ((Money)value).Value == 0)
            {
                e.DisplayText = "Not limited";
            }
        }

        /// <summary>
        /// Only row cells get tooltips; headers and empty areas return early and leave Info unset.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            var hitInfo = gridView.CalcHitInfo(e.ControlMousePosition);
            if (!hitInfo.InRowCell)
                return;

            var column = hitInfo.Column;
            if (column == walletLimitGridColumn)
            {
                e.Info = new DevExpress.Utils.ToolTipControlInfo(walletLimitGridColumn, walletLimitTooltip);
            }

            // The wallet-limit column is not in limitColumns, so at most one of the two branches
            // sets Info.
            bool isLimitColumn = limitColumns.Contains(column);
            if (isLimitColumn)
            {
                e.Info = new DevExpress.Utils.ToolTipControlInfo(column, "Set value to Zero to remove limit");
            }
        }

        /// <summary>
        /// Grays false wallet-limit cells and zero-valued limit cells, matching their "Not limited"
        /// display text.
        /// </summary>
        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column == walletLimitGridColumn)
            {
                var value = e.CellValue;
                if (value is bool && !(bool)value)
                {
                    e.Appearance.ForeColor = UserColors.GrayColor;
                }
            }

            bool isLimitColumn = limitColumns.Contains(e.Column);
            if (isLimitColumn)
            {
                var value = e.CellValue;
                if (value is int && (int)value == 0 ||
                    value is Money && ((Money)value).Value == 0)
                {
                    e.Appearance.ForeColor = UserColors.GrayColor;
                }
            }
        }

        /// <summary>
        /// Turns the bound bool into the matching combo item so the editor shows its text; non-bool
        /// values pass through for default formatting.
        /// </summary>
        private void walletLimitComboBox_FormatEditValue(object sender, ConvertEditValueEventArgs e)
        {
            var value = e.Value;
            if (value is bool)
            {
                bool state = (bool)value;
                e.Value = ComboHelper.CreateComboDictionaryItem(walletLimits, state);
                e.Handled = true;
            }
        }

        private void stateComboBox_FormatEditValue(object sender, ConvertEditValueEventArgs e)
        {
            var value = e.Value;
            if (value is bool)
            {
                bool state = (bool)value;
                e.Value = ComboHelper.CreateComboDictionaryItem(states, state);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reverses the format handlers by writing the selected item's bool key back to the row;
        /// other values are left to default parsing.
        /// </summary>
        private void stateComboBox_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            var comboBoxItem = e.Value as ComboDictionaryItem<bool>;
            if (comboBoxItem != null)
            {
                e.Value = comboBoxItem.Key;
                e.Handled = true;
            }
        }

        /// <summary>
        /// The bean reports load and save results through these callbacks, which may arrive off the
        /// UI thread; hence the Invoke inside each one.
        /// </summary>
        public TransferLimitsForm(TransferLimitsBean bean) : this()
        {
            this.bean = bean;
            bean.UpdateGUIAfterLoading = UpdateGUIAfterLoading;
            bean.UpdateGUIAfterSaving = UpdateGUIAfterSaving;
        }
        #endregion Init

        #region Occurrences

        private bool ApplyToAll
        {
            get => applyToAllCheckEdit.Checked;
            set => applyToAllCheckEdit.Checked = value;
        }

        private void EnableSaving(bool enabled)
        {
            saveButton.Enabled = enabled;
        }

        /// <summary>
        /// When isLoaded is false, Save stays disabled, so an unloaded grid cannot be submitted.
        /// </summary>
        private void UpdateGUIAfterLoading(bool isLoaded)
        {
            Invoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    if (isLoaded)
                    {
                        gridControl.DataSource = bean.TransferLimits;
                        gridView.BestFitColumns();
                        EnableSaving(true);
                    }
                    else
                    {
                        EnableSaving(false);
                    }
                }
            ));
        }

        /// <summary>
        /// Success closes the form; failure re-enables Save so the user can retry.
        /// </summary>
        private void UpdateGUIAfterSaving(bool isLoaded)
        {
            Invoke((System.Windows.Forms.MethodInvoker)(() =>
            {
                if (isLoaded)
                {
                    Close();
                }
                else
                {
                    EnableSaving(true);
                }
            }
            ));
        }

        /// <summary>
        /// A non-null Login means one player's limits are edited: per-player state, wallet limit
        /// and apply-to-all are hidden, and the caption includes the login. Otherwise the common
        /// limits are edited.
        /// </summary>
        private void TransferLimitsForm_Load(object sender, EventArgs e)
        {
            if (bean.Login != null)
            {
                applyToAllCheckEdit.Visible = false;
                stateGridColumn.Visible = false;
                walletLimitGridColumn.Visible = false;
                Text = String.Format(Resources.EDIT_P2P_TRANSFER_LIMITS, bean.Login);
            }
            else
            {
                Text = Resources.EDIT_COMMON_P2P_TRANSFER_LIMITS;
            }

            maxSingleTransferLimiGridColumn.DisplayFormat.FormatType = FormatType.Custom;
            maxSingleTransferLimiGridColumn.DisplayFormat.Format = bean.FormatProvider;
            transfersAmountGridColumn.DisplayFormat.FormatType = FormatType.Custom;
            transfersAmountGridColumn.DisplayFormat.Format = bean.FormatProvider;
            // The masks restrict input to currency text in the money columns and Integer9 in the
            // count and period columns.
            DevExpressControlHelper.SetTextEditMask(moneyRepositoryItemTextEdit, LocalValidityMasks.Currency, false);
            DevExpressControlHelper.SetTextEditMask(integerRepositoryItemTextEdit, LocalValidityMasks.Integer9);
            ApplyToAll = bean.ApplyToAll;
        }

        /// <summary>
        /// Typed text becomes Money that keeps the focused cell's wallet. For example, typing 50
        /// into a cell holding Money for some wallet yields new Money(50, that wallet). Values that
        /// are already Money are kept as they are.
        /// </summary>
        private void moneyRepositoryItemTextEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            var value = e.Value;
            if (value is Money)
                return;

            var decimalValue = NumericUtils.ParseDecimal(value);
            // This relies on the edited cell being the focused one and on it holding a Money
            // value.
            var oldMoney = (Money)gridView.GetFocusedValue();
            e.Value = new Money(decimalValue, oldMoney.Wallet);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // The flag is copied before Save runs so the bean sees it; disabling the button blocks
            // double submits until UpdateGUIAfterSaving reacts.
            bean.ApplyToAll = ApplyToAll;
            EnableSaving(false);
            // If Save is null, nothing is sent and the button stays disabled.
            bean.Save?.Invoke();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion Occurrences
    }
}
