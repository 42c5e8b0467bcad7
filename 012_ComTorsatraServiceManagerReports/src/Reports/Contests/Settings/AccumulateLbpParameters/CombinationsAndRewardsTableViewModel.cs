/*
 * Turns data rows into editable row view models and sends the edited values back out as a message.
 * Construct the object, then call Init before building the form, because the form reads GameType
 * and binds to TableRowViewModels. Save, reached through the inherited save command, copies every
 * row view model into a new data row. It then sends the list, tagged with the game type, through
 * the messenger.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.AccumulateLbpParameters
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using DevExpress.Mvvm;
    using BizLogic;
    using UIComponents.WPF;
    using View;

    internal class CombinationsAndRewardsTableViewModel : SaveViewModel
    {
        private readonly IMessenger messenger;

        public CombinationsAndRewardsTableViewModel(IMessenger messenger)
        {
            this.messenger = messenger;
            // The collection is created once and never replaced, so the grid's binding to it stays
            // valid.
            TableRowViewModels = new ObservableCollection<CombinationsAndRewardsTableRowViewModel>();
        }

        public void Init(
            IReadOnlyList<CombinationsAndRewardsTableRow> combinationsAndRewards,
            IReadOnlyDictionary<BLBaseGUID, string> combinations,
            BLBaseGUID gameType)
        {
            // Rows are appended in input order and the collection is not cleared first, so a
            // second Init call adds duplicates.
            foreach (CombinationsAndRewardsTableRow combination in combinationsAndRewards)
            {
                BLBaseGUID combinationId = combination.CombinationId;

                var combinationsAndRewardsTableRowViewModel = new CombinationsAndRewardsTableRowViewModel(
                        combinationId,
                        combinations[combinationId]
                    )
                    {
                        PointsForFold = combination.PointsForFold,
                        PointsForLoss = combination.PointsForLoss,
                        PointsForWin = combination.PointsForWin
                    };

                TableRowViewModels.Add(combinationsAndRewardsTableRowViewModel);
            }

            GameType = gameType;
        }

        public ObservableCollection<CombinationsAndRewardsTableRowViewModel> TableRowViewModels { get; }

        public BLBaseGUID GameType { get; private set; }

        protected override void Save()
        {
            // Fresh data rows are built and materialised with ToList, so the sent list shares no
            // objects with the view models that keep being edited.
            var result = TableRowViewModels.Select(item => new CombinationsAndRewardsTableRow(item.CombinationId)
                    {
                        PointsForFold = item.PointsForFold,
                        PointsForLoss = item.PointsForLoss,
                        PointsForWin = item.PointsForWin
                    })
                .ToList();

            messenger.Send(new CombinationsAndRewardsChangedMessage(GameType, result));
        }
    }
}
