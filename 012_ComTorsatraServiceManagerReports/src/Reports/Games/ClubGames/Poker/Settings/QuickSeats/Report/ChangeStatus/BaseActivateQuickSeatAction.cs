/*
 * Changes the status of selected quick seat block rows in bulk, with the target status supplied by
 * each subclass through Status. CheckState enables the action only when every selected row shares
 * one category and at least one row currently holds the opposite status. Execute then sends the
 * ids of only those opposite-status rows to the repository in one call, so rows already at the
 * target are skipped rather than rewritten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report.ChangeStatus
{
    internal abstract class BaseActivateQuickSeatAction : MultiSelectionReportAction
    {
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            IReadOnlyList<QuickSeatBlockReport> selectedQuickSeatsReports = selectedObjects
                .Cast<QuickSeatBlockReport>()
                .ToList();

            // Mixed categories disable the action even when some rows could change, and an empty
            // selection also fails because zero distinct categories is not one.
            return  CheckBlocksHaveSameCategory(selectedQuickSeatsReports) &&
                   GetQuickBlocks(selectedQuickSeatsReports).Any();
        }

        private static bool CheckBlocksHaveSameCategory(IReadOnlyList<QuickSeatBlockReport> blocks)
        {
            return blocks
                       .Select(quickSeatBlock => quickSeatBlock.CategoryId)
                       .Distinct()
                       .Count() == 1;

        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            IReadOnlyList<QuickSeatBlockReport> selectedQuickSeatsReports = selectedObjects
                .Cast<QuickSeatBlockReport>()
                .ToList();

            // Only rows whose status differs from the target are sent; for example, with target
            // Active and rows Active, Inactive, Inactive, two ids go to the repository.
            IReadOnlyList<BLBaseGUID> quickSeatBlocksId = GetQuickBlocks(selectedQuickSeatsReports)
                .Select(quickSeatsReport => quickSeatsReport.Guid)
                .ToList();

            QuickSeatRepository quickSeatRepository = new QuickSeatRepository(server);
            quickSeatRepository.SetQuickSeatBlocksStatus(quickSeatBlocksId, Status);
        }
        
        private static QuickSeatBlockStatus InvertStatus(QuickSeatBlockStatus status)
        {
            switch (status)
            {
                case QuickSeatBlockStatus.Active:
                    return QuickSeatBlockStatus.Inactive;
                case QuickSeatBlockStatus.Inactive:
                    return QuickSeatBlockStatus.Active;
                default:
                    throw new ArgumentOutOfRangeException(nameof(status), status, null);
            }
        }
        
        
        /// <summary>
        /// Evaluates InvertStatus(Status) for each row, so for Active it keeps only Inactive rows
        /// and for Inactive only Active rows.
        /// </summary>
        private IEnumerable<QuickSeatBlockReport> GetQuickBlocks(IReadOnlyList<QuickSeatBlockReport> blocks)
        {
            return blocks.Where(block => block.Status == InvertStatus(Status));
        }

        protected abstract QuickSeatBlockStatus Status { get; }
    }
}
