/*
 * Binds a payout table's rows to a DevExpress grid built in code. Callers call SetTicketTypes to
 * fill the ticket lookup and display names, and Init to attach the table. AddParticipants then
 * resizes the table and rebinds it. RefreshRows is the only place the data source is set, and
 * every change to the row count goes through it. ShowOnlyGrid switches the same grid to a
 * read-only view.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Fixed
{
    /// <summary>
    /// Grid of a 'TicketsByPrizePool' payout table: one row per place, each paying a count of buy-ins, a
    /// ticket, or both. The rows are the table's own rows, so edits go straight into the table.
    /// </summary>
    internal class FixedPayoutTableControl : XtraUserControl
    {
        private readonly GridControl gridControl;
        private readonly GridView gridView;
        private readonly GridColumn enableBuyInGridColumn;
        private readonly GridColumn enableTicketTypeGridColumn;
        private readonly GridColumn ticketTypeGridColumn;
        private readonly RepositoryItemLookUpEdit ticketTypeRepositoryItemLookUpEdit;
        /// <summary>
        /// Starts empty so the display text handler can run before SetTicketTypes; it holds the
        /// caller's dictionary by reference.
        /// </summary>
        private IDictionary<BLBaseGUID, string> ticketTypes = new Dictionary<BLBaseGUID, string>();
        /// <summary>
        /// Null until Init; AddParticipants and RefreshRows read it without a check, so Init must
        /// come first.
        /// </summary>
        private BLFixedPayoutTable payoutTable;

        public FixedPayoutTableControl()
        {
            gridView = new GridView();
            gridControl = new GridControl { Dock = DockStyle.Fill, MainView = gridView };
            gridView.GridControl = gridControl;
            // Key and Value match the KeyValuePair entries given as its data source, so the cell
            // stores the GUID and shows the name.
            ticketTypeRepositoryItemLookUpEdit = new RepositoryItemLookUpEdit { ValueMember = "Key", DisplayMember = "Value" };
            gridControl.RepositoryItems.Add(ticketTypeRepositoryItemLookUpEdit);

            // Columns bind by property name to the table's row objects, so each field string must
            // match a row property.
            GridColumn placeGridColumn = gridView.Columns.AddField("Place");
            placeGridColumn.Caption = "Place";
            placeGridColumn.OptionsColumn.AllowEdit = false;
            enableBuyInGridColumn = gridView.Columns.AddField("EnableBuyIn");
            enableBuyInGridColumn.Caption = "Buy-in";
            enableBuyInGridColumn.ColumnEdit = new RepositoryItemCheckEdit();
            // The buy-in count column keeps the default editor; only the two switches use check
            // editors.
            gridView.Columns.AddField("Buyin").Caption = "Buy-ins";
            enableTicketTypeGridColumn = gridView.Columns.AddField("EnableTicketType");
            enableTicketTypeGridColumn.Caption = "Ticket";
            enableTicketTypeGridColumn.ColumnEdit = new RepositoryItemCheckEdit();
            ticketTypeGridColumn = gridView.Columns.AddField("TicketType");
            ticketTypeGridColumn.Caption = "Ticket type";
            ticketTypeGridColumn.ColumnEdit = ticketTypeRepositoryItemLookUpEdit;
            gridView.CustomColumnDisplayText += gridView_CustomColumnDisplayText;

            Controls.Add(gridControl);
            Size = new Size(480, 240);
        }

        public void SetTicketTypes(IDictionary<BLBaseGUID, string> ticketTypes)
        {
            this.ticketTypes = ticketTypes;
            // The lookup gets a copied list of pairs, while the field keeps the dictionary itself
            // for display lookups. Later changes to the dictionary therefore reach the display
            // text but not the dropdown.
            ticketTypeRepositoryItemLookUpEdit.DataSource = new List<KeyValuePair<BLBaseGUID, string>>(ticketTypes);
        }

        public void Init(BLFixedPayoutTable payoutTable)
        {
            this.payoutTable = payoutTable;
            RefreshRows();
        }

        /// <summary>
        /// Makes the table count places: rows are added at the end or removed from the end.
        /// </summary>
        public void AddParticipants(int count)
        {
            // Example: with 3 rows, count 5 adds 2 rows and count 1 deletes 2 rows. With equal
            // counts nothing changes, but the grid is still rebound.
            if (count > payoutTable.RowsCount)
            {
                payoutTable.AddRows(count - payoutTable.RowsCount);
            }
            else if (count < payoutTable.RowsCount)
            {
                payoutTable.DeleteRows(payoutTable.RowsCount - count);
            }
            RefreshRows();
        }

        /// <summary>
        /// For viewing: the switches are hidden and nothing can be edited.
        /// </summary>
        public void ShowOnlyGrid()
        {
            enableBuyInGridColumn.Visible = false;
            enableTicketTypeGridColumn.Visible = false;
            gridView.OptionsBehavior.Editable = false;
            // Applies the hidden columns and the read-only state to the grid at once rather than
            // on its next layout.
            gridControl.ForceInitialize();
        }

        private void RefreshRows()
        {
            // A new list is assigned on each call so the grid sees added or removed rows. The
            // count is read from the table each time.
            var rows = new List<BLFixedPayoutTableRow>(payoutTable.RowsCount);
            for (int i = 0; i < payoutTable.RowsCount; i++)
            {
                rows.Add(payoutTable.GetRow(i));
            }
            gridControl.DataSource = rows;
        }

        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Only ticket type cells whose GUID is in the map are renamed. Any other value keeps
            // the grid's default text.
            if (e.Column == ticketTypeGridColumn && e.Value is BLBaseGUID ticketType && ticketTypes.TryGetValue(ticketType, out string name))
            {
                e.DisplayText = name;
            }
        }
    }
}
