/*
 * The view half of the tournament payout editor: a wallet picker, an on/off check box and a grid
 * of buy-in ranges with payout percents. Changes of wallet go to PayoutSettingsPresenter, and row
 * editing goes to RangeEditorView, which receives the grid, the buy-in column and the four
 * popup-menu items. The check box and the grid's enabled state are kept in step, whether the
 * presenter sets PayoutSettingsEnabled or the user clicks. Until SetPresenter is called, a wallet
 * change only closes the grid editor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.RangeEditor;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PayoutSettings
{
    /// <summary>
    /// The wallet choice, its on/off switch and a grid of buy-in ranges with the part of the jackpot
    /// they pay. Rows are added, deleted, split and merged from the grid's popup menu.
    /// </summary>
    internal class PayoutSettingsControl : XtraUserControl, IPayoutSettingsView
    {
        private readonly ComboBoxEdit walletComboBoxEdit;
        private readonly CheckEdit enabledCheckEdit;
        private readonly GridControl gridControl;
        private readonly GridView gridView;
        /// <summary>
        /// This is set by SetPresenter and stays null until then; the wallet handler checks for
        /// null before calling it.
        /// </summary>
        private PayoutSettingsPresenter presenter;

        public PayoutSettingsControl()
        {
            walletComboBoxEdit = new ComboBoxEdit { Dock = DockStyle.Top };
            walletComboBoxEdit.EditValueChanged += walletComboBoxEdit_EditValueChanged;
            enabledCheckEdit = new CheckEdit { Dock = DockStyle.Top, Text = "Pay jackpot for tournaments in this wallet" };
            enabledCheckEdit.CheckedChanged += enabledCheckEdit_CheckedChanged;

            // The grid view is created before any column is added, because AddColumn adds its
            // columns through this field.
            gridView = new GridView();
            gridView.OptionsView.ShowGroupPanel = false;
            // The buy-in column is kept so RangeEditorView knows which column holds the editable
            // range.
            GridColumn buyInGridColumn = AddColumn(nameof(PayoutSettingsRow.Range), "Buy-in");
            AddColumn(nameof(PayoutSettingsRow.PayPercent), "Payout, % of jackpot");
            gridControl = new GridControl { Dock = DockStyle.Fill, MainView = gridView };

            // WinForms docks the last-added control first. With this order the wallet combo sits
            // at the top, the check box below it, and the grid fills the rest.
            Controls.Add(gridControl);
            Controls.Add(enabledCheckEdit);
            Controls.Add(walletComboBoxEdit);

            var barManager = new BarManager { Form = this };
            var addBarButtonItem = new BarButtonItem { Caption = "Add", Manager = barManager };
            var deleteBarButtonItem = new BarButtonItem { Caption = "Delete", Manager = barManager };
            var splitBarButtonItem = new BarButtonItem { Caption = "Split", Manager = barManager };
            var mergeBarButtonItem = new BarButtonItem { Caption = "Merge", Manager = barManager };
            var popupMenu = new PopupMenu { Manager = barManager };
            popupMenu.ItemLinks.Add(addBarButtonItem);
            popupMenu.ItemLinks.Add(deleteBarButtonItem);
            // Passing true starts a new group, which puts a separator between Add/Delete and
            // Split/Merge.
            popupMenu.ItemLinks.Add(splitBarButtonItem, true);
            popupMenu.ItemLinks.Add(mergeBarButtonItem);

            // RangeEditorView handles the grid's row operations and popup menu, and the presenter
            // reaches the grid through it.
            RangeEditorView = new RangeEditorView<PayoutSettingsRow>(gridView, buyInGridColumn,
                addBarButtonItem, deleteBarButtonItem, splitBarButtonItem, mergeBarButtonItem);
            RangeEditorView.SetPopupMenu(popupMenu);
        }

        public IRangeEditorView<PayoutSettingsRow> RangeEditorView { get; }

        /// <summary>
        /// Setting Checked raises CheckedChanged, which also updates the grid. Setting
        /// gridControl.Enabled here as well keeps the grid right when Checked already held the
        /// value and no event fires.
        /// </summary>
        public bool PayoutSettingsEnabled
        {
            get => enabledCheckEdit.Checked;
            set
            {
                enabledCheckEdit.Checked = value;
                gridControl.Enabled = value;
            }
        }

        public void SetPresenter(PayoutSettingsPresenter presenter)
        {
            this.presenter = presenter;
        }

        /// <summary>
        /// With a single wallet there is nothing to choose, so the choice is hidden.
        /// </summary>
        public void SetWallets(IDictionary<BLBaseGUID, string> walletNames, BLBaseGUID defaultWalletId, bool singleWallet)
        {
            ComboHelper.AddComboDictionaryItems(walletNames, defaultWalletId, walletComboBoxEdit);
            // With a single wallet the combo is still filled but hidden, so nothing can change the
            // selected wallet.
            walletComboBoxEdit.Visible = !singleWallet;
        }

        private GridColumn AddColumn(string fieldName, string caption)
        {
            GridColumn column = gridView.Columns.AddField(fieldName);
            column.Caption = caption;
            column.Visible = true;
            return column;
        }

        private void walletComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            // This commits an open grid cell before the presenter swaps rows, so the value being
            // typed is kept with the wallet being left.
            gridView.CloseEditor();
            presenter?.SelectWallet(ComboHelper.GetSelectedKey<BLBaseGUID>(walletComboBoxEdit));
        }

        private void enabledCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // The grid is only greyed out and its rows are kept; whether they are saved depends on
            // the flag the presenter reads on Save.
            gridControl.Enabled = enabledCheckEdit.Checked;
        }
    }
}
