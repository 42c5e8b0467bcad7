/*
 * Holds the prize counter rows shown in the prize details view. Each SetData overload turns
 * PromoBonusCounterRow items into PromoBonusCounterRowViewModel objects and replaces CounterRows
 * with a new collection. The two-list overload tags each row as Instant or Final, while the
 * one-list overload leaves the tag null. Each row view model formats its reward text and, when its
 * row has a table, builds a nested PromotionDetailsTableViewModel with the shared format provider.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.View
{
    internal class PrizeDetailsViewModel : BaseViewModel
    {
        private ObservableCollection<PromoBonusCounterRowViewModel> counterRows;
        private readonly IFormatProvider formatProvider;
        /// <summary>
        /// Only stored and exposed for binding; neither SetData overload changes it.
        /// </summary>
        private bool isContest;

        public PrizeDetailsViewModel(IFormatProvider formatProvider)
        {
            this.formatProvider = formatProvider;
        }
        
        public ObservableCollection<PromoBonusCounterRowViewModel> CounterRows
        {
            get => counterRows;
            private set => SetPropertyValue(ref counterRows, value);
        }
        
        public bool IsContest
        {
            get => isContest;
            set => SetPropertyValue(ref isContest, value);
        }

        public void SetData(IReadOnlyList<PromoBonusCounterRow> promoBonusCounterRows)
        {
            // Select is lazy, but the collection constructor enumerates it at once, so every row
            // view model is built here.
            CounterRows = new ObservableCollection<PromoBonusCounterRowViewModel>(CreatePromoBonusCounterRowViewModels(promoBonusCounterRows, null));
        }
        
        public void SetData(IReadOnlyList<PromoBonusCounterRow> instantPromoBonusCounters, IReadOnlyList<PromoBonusCounterRow> finalPromoBonusCounters)
        {
            List<PromoBonusCounterRowViewModel> counterRows =
                new List<PromoBonusCounterRowViewModel>();
            // Instant rows are added before final rows, so with 2 instant and 1 final counter the
            // collection holds 3 rows, and the first two are tagged Instant.
            counterRows.AddRange(CreatePromoBonusCounterRowViewModels(instantPromoBonusCounters, PrizesType.Instant));
            counterRows.AddRange(CreatePromoBonusCounterRowViewModels(finalPromoBonusCounters, PrizesType.Final));
            CounterRows = new ObservableCollection<PromoBonusCounterRowViewModel>(counterRows);
        }

        private PromoBonusCounterRowViewModel CreatePromoBonusCounterRowViewModel(PromoBonusCounterRow promoBonusCounterRow, PrizesType? prizesType)
        {
            return new PromoBonusCounterRowViewModel(promoBonusCounterRow, formatProvider, prizesType);
        }

        private IEnumerable<PromoBonusCounterRowViewModel> CreatePromoBonusCounterRowViewModels(IReadOnlyList<PromoBonusCounterRow> promoBonusCounters, PrizesType? prizesType)
        {
            return promoBonusCounters.Select(promoBonusCounterRow => CreatePromoBonusCounterRowViewModel(promoBonusCounterRow, prizesType));
        }
    }

    internal class PromoBonusCounterRowViewModel : BaseViewModel
    {
        public PromoBonusCounterRowViewModel(PromoBonusCounterRow promoBonusCounterRow, IFormatProvider formatProvider, PrizesType? prizesType = null)
        {
            Count = promoBonusCounterRow.Count;
            PrizesType = prizesType;
            // PromoBonus stays null when the row has no reward.
            if (promoBonusCounterRow.Reward != null)
                PromoBonus = Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward.BonusRewardFormatter.Format(promoBonusCounterRow.Reward, true);
            
            // The table view model is built only when a table exists; otherwise the property stays
            // null for the binding.
            if (promoBonusCounterRow.Table != null)
                PromotionDetailsTableViewModel = new PromotionDetailsTableViewModel(promoBonusCounterRow.Table, formatProvider);
        }

        public PrizesType? PrizesType { get; }
        public int Count { get; }
        public string PromoBonus { get; }
        
        public PromotionDetailsTableViewModel PromotionDetailsTableViewModel { get; }
    }
}
