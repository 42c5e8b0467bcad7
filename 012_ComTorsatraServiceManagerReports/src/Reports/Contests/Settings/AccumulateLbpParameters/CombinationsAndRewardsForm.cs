/*
 * A dialog that lists one row per combination in a grid and lets the user type integer point
 * rewards for win, loss and fold. The private constructor sets up the designer controls, column
 * bindings and input mask. The public constructor chains to it, keeps the table view model, binds
 * the grid to its row collection and works out whether the game type is Teen Patti. That flag
 * shows or hides the info label and decides whether the loss cell of the last row can be edited.
 * Save runs the view model's save command and closes the dialog; Cancel only closes it.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.AccumulateLbpParameters
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using UIComponents.BaseUIC;
    using Base;
    using Properties;
    using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

    internal partial class CombinationsAndRewardsForm : BaseForm
    {
        private readonly CombinationsAndRewardsTableViewModel combinationsAndRewardsTableViewModel;

        private readonly bool isTeenPatti;

        private CombinationsAndRewardsForm()
        {
            InitializeComponent();

            // Field names come from nameof on the row view model, so the columns stay bound to its
            // properties if those properties are renamed.
            combinationGridColumn.FieldName = nameof(CombinationsAndRewardsTableRowViewModel.Combination);
            pointsForWinGridColumn.FieldName = nameof(CombinationsAndRewardsTableRowViewModel.PointsForWin);
            pointsForLossGridColumn.FieldName = nameof(CombinationsAndRewardsTableRowViewModel.PointsForLoss);
            pointsForFoldGridColumn.FieldName = nameof(CombinationsAndRewardsTableRowViewModel.PointsForFold);

            // All three point columns share this one repository editor, so this single mask limits
            // every point cell to integer input.
            DevExpressControlHelper.SetTextEditMask(repositoryItemTextEdit, LocalValidityMasks.Integer9);
            DevExpressControlHelper.IncludeBarManager(this);
        }

        public CombinationsAndRewardsForm(CombinationsAndRewardsTableViewModel combinationsAndRewardsTableViewModel, BLClubGameTypes clubGameTypes)
            : this()
        {
            this.combinationsAndRewardsTableViewModel = combinationsAndRewardsTableViewModel;
            // GameType is read here, so the view model's Init must already have run when the form
            // is built.
            isTeenPatti = combinationsAndRewardsTableViewModel.GameType.Equals(clubGameTypes.TeenPatti);

            gridControl.DataSource = combinationsAndRewardsTableViewModel.TableRowViewModels;
            infoLabelControl.Visible = !isTeenPatti;
        }

        private void CombinationsAndRewardsTableRowsForm_Load(object sender, EventArgs e)
        {
            // Pins the minimum size to the size the form has when it loads, so the layout can't be
            // shrunk below it.
            MinimumSize = new System.Drawing.Size(Width, Height);
        }

        private void gridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Outside Teen Patti, the editor is cancelled for the loss cell of the last row, which
            // leaves that value read-only.
            if (gridView.FocusedColumn == pointsForLossGridColumn && gridView.IsLastRow && !isTeenPatti)
            {
                e.Cancel = true;
            }
        }

        private void saveSimpleButton_Click(object sender, EventArgs e)
        {
            // The grid edits the row view models directly, so Save only has to run the command.
            // Cancel sends nothing, but edits already typed stay in those row objects.
            combinationsAndRewardsTableViewModel.SaveCommand.Execute(null);
            Close();
        }

        private void cancelSimpleButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
