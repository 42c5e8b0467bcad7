/*
 * Loads avatar usage statistics from the pack repository and exposes them as rows for binding. The
 * loading flag is raised around the awaited repository call, and the rows are built only after
 * that call completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Statistics.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Statistics.View
{
    internal class AvatarsUsageStatsViewModel : BaseLoadingViewModel, IAsyncLoadViewModel
    {
        private readonly AvatarsPackRepository repository;

        public AvatarsUsageStatsViewModel(AvatarsPackRepository repository)
        {
            this.repository = repository;
        }

        private List<StatsItemViewModel> rows;
        public List<StatsItemViewModel> Rows
        {
            get { return rows; }
            set { SetPropertyValue(ref rows, value); }
        }

        public async Task Load()
        {
            IsLoading = true;
            
            var statsResult = await repository.GetStatistics();
            
            IsLoading = false;

            // Each statistics entry becomes one row through StatsItemViewModel.Create. Every Load
            // call replaces Rows with a fresh list instead of appending to it.
            Rows = statsResult.Value.Select(StatsItemViewModel.Create).ToList();
        }
    }
}
