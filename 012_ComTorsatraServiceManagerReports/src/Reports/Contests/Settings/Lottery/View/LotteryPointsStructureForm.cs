/*
 * A dialog that edits a copy of the lottery points table and the minimum of hole cards, and
 * returns both to the caller only through the Save callback. The constructor copies each row
 * before binding the grid, so edits never reach the caller's rows unless Save is pressed. Cancel,
 * or Escape through CancelButton, just closes the form and drops them. Combination cells show the
 * name from the combinations map instead of the raw id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Lottery.View
{
    /// <summary>
    /// Edits the lottery points table (tickets for a lost and a won hand per combination) and the
    /// minimum of hole cards used. The rows are edited as copies, so Cancel leaves the table as it was.
    /// </summary>
    internal class LotteryPointsStructureForm : BaseForm
    {
        /// <summary>
        /// Names keyed by combination id, used only to draw the Combination column; an id with no
        /// entry keeps the grid's default text.
        /// </summary>
        private readonly IReadOnlyDictionary<BLBaseGUID, string> combinations;
        private readonly List<LotteryPointsTableRow> rows;
        private GridControl gridControl;
        private GridView gridView;
        private GridColumn combinationGridColumn;
        private LabelControl minHoleCardsUsedLabelControl;
        private SpinEdit minHoleCardsUsedSpinEdit;
        private SimpleButton saveSimpleButton;
        private SimpleButton cancelSimpleButton;

        public LotteryPointsStructureForm(IReadOnlyDictionary<BLBaseGUID, string> combinations,
            IReadOnlyList<LotteryPointsTableRow> pointsTable, int minHoleCardsUsed)
        {
            this.combinations = combinations;
            // This must run before the lines below, because it creates the grid and the spin edit
            // that they fill.
            InitializeComponent();
            // Each row is copied field by field, so the grid edits these new objects and never the
            // rows in pointsTable.
            rows = pointsTable.Select(row => new LotteryPointsTableRow(row.Combination, row.TicketsForLoss, row.TicketsForWin)).ToList();
            gridControl.DataSource = rows;
            minHoleCardsUsedSpinEdit.Value = minHoleCardsUsed;
        }

        /// <summary>
        /// The callback receives the edited copies and the spin value; if none is set, Save only
        /// closes the form.
        /// </summary>
        public Action<IReadOnlyList<LotteryPointsTableRow>, int> Save { get; set; }

        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Only the Combination column is renamed, and only when the cell holds a BLBaseGUID
            // found in the map.
            if (e.Column == combinationGridColumn && e.Value is BLBaseGUID combination && combinations.TryGetValue(combination, out string name))
            {
                e.DisplayText = name;
            }
        }

        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            // This commits a cell that is still being edited, so the typed value reaches its row
            // before rows is handed on.
            gridView.CloseEditor();
            // The spin value is a decimal, and the cast to int drops any fraction.
            Save?.Invoke(rows, (int)minHoleCardsUsedSpinEdit.Value);
            Close();
        }

        private void cancelSimpleButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The Combination column is read-only, so only the two ticket columns can be edited, and
        /// the spin edit accepts 0 to 2.
        /// </summary>
        private void InitializeComponent()
        {
            gridView = new GridView();
            gridControl = new GridControl { Dock = DockStyle.Top, Size = new Size(400, 240), MainView = gridView };
            gridView.GridControl = gridControl;
            combinationGridColumn = gridView.Columns.AddField(nameof(LotteryPointsTableRow.Combination));
            combinationGridColumn.Caption = "Combination";
            combinationGridColumn.OptionsColumn.AllowEdit = false;
            gridView.Columns.AddField(nameof(LotteryPointsTableRow.TicketsForLoss)).Caption = "Tickets for loss";
            gridView.Columns.AddField(nameof(LotteryPointsTableRow.TicketsForWin)).Caption = "Tickets for win";
            gridView.CustomColumnDisplayText += gridView_CustomColumnDisplayText;
            minHoleCardsUsedLabelControl = new LabelControl { Location = new Point(12, 255), Text = "Min hole cards used:" };
            minHoleCardsUsedSpinEdit = new SpinEdit { Location = new Point(130, 252), Size = new Size(60, 20) };
            minHoleCardsUsedSpinEdit.Properties.MinValue = 0;
            minHoleCardsUsedSpinEdit.Properties.MaxValue = 2;
            saveSimpleButton = new SimpleButton { Location = new Point(232, 284), Size = new Size(75, 23), Text = "Save" };
            saveSimpleButton.Click += saveSimpleButton_Click;
            cancelSimpleButton = new SimpleButton { Location = new Point(313, 284), Size = new Size(75, 23), Text = "Cancel" };
            cancelSimpleButton.Click += cancelSimpleButton_Click;
            CancelButton = cancelSimpleButton;
            ClientSize = new Size(400, 319);
            Controls.Add(gridControl);
            Controls.Add(minHoleCardsUsedLabelControl);
            Controls.Add(minHoleCardsUsedSpinEdit);
            Controls.Add(saveSimpleButton);
            Controls.Add(cancelSimpleButton);
            Text = "Points structure";
        }
    }
}
