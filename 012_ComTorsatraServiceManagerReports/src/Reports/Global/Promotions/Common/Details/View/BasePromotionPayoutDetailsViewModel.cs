/*
 * Shared base for promotion payout details view models. The constructor creates the expense-list
 * and prize-details child view models once, both with the same format provider, and keeps them in
 * get-only properties. SetData copies the promotion name and prize count, then forwards the
 * expense rows to the list. The base SetData does not fill PrizeDetailsViewModel.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.View
{
    internal class BasePromotionPayoutDetailsViewModel : BaseLoadingViewModel
    {
        private string promotionName;
        private long prizesCount;

        protected BasePromotionPayoutDetailsViewModel(IFormatProvider formatProvider)
        {
            OverallExpensesList = new OverallExpensesListViewModel(formatProvider);
            PrizeDetailsViewModel = new PrizeDetailsViewModel(formatProvider);
        }

        public OverallExpensesListViewModel OverallExpensesList { get; }
        public PrizeDetailsViewModel PrizeDetailsViewModel { get; }

        public string PromotionName
        {
            get => promotionName;
            protected set => SetPropertyValue(ref promotionName, value);
        }

        public long PrizesCount
        {
            get => prizesCount;
            // This setter is private, so here PrizesCount is set only by SetData, while subclasses
            // can also set PromotionName.
            private set => SetPropertyValue(ref prizesCount, value);
        }

        protected virtual void SetData(BasePromotionPayoutDetails promotionPayoutDetails)
        {
            PromotionName = promotionPayoutDetails.PromotionName;
            PrizesCount = promotionPayoutDetails.PrizesCount;
            OverallExpensesList.SetData(promotionPayoutDetails.PromoBonusOverallExpenses);
        }
    }
}
