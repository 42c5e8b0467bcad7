/*
 * Backs the payout details window. Load asks the repository for payout details, and SetData copies
 * the first returned record into bindable properties: the players count here and the bonus
 * counters into PrizeDetailsViewModel. IsLoading is raised around the request so the view can show
 * progress, and exceptions are passed to MessageHelper.ProcessError instead of propagating.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings.Details.View
{
    internal class P2PReferringPayoutDetailsViewModel : BasePromotionPayoutDetailsViewModel
    {
        private readonly P2PReferringSettingsRepository p2PReferringSettingsRepository;

        #region Private Members

        private long playersCount;

        #endregion

        public P2PReferringPayoutDetailsViewModel(
            P2PReferringSettingsRepository p2PReferringSettingsRepository,
            IFormatProvider formatProvider) : base(formatProvider)
        {
            this.p2PReferringSettingsRepository = p2PReferringSettingsRepository;
        }

        public long PlayersCount
        {
            get
            {
                return playersCount;
            }

            private set
            {
                SetPropertyValue(ref playersCount, value);
            }
        }

        public async void Load()
        {
            try
            {
                IsLoading = true;
                AsyncCallEventArgs asyncCallEventArgs = await p2PReferringSettingsRepository.GetPayoutDetails();
                IsLoading = false;

                // When IsLoaded is false nothing is set and the properties keep their previous
                // values.
                if (asyncCallEventArgs.IsLoaded)
                {
                    // Only the first record is shown; an empty Objects sequence makes First throw,
                    // which lands in the catch below.
                    var firstPayoutDetails = (P2PReferringPayoutDetails)asyncCallEventArgs.Objects.Cast<P2PReferringPayoutDetails>().First();
                    SetData(firstPayoutDetails);
                }
            }
            catch (Exception ex)
            {
                MessageHelper.ProcessError(ex);
            }
        }

        protected override void SetData(Reports.Global.Promotions.Common.Details.BasePromotionPayoutDetails payoutDetails)
        {
            // Base fields are set first; the cast then assumes the caller passes a
            // P2PReferringPayoutDetails.
            base.SetData(payoutDetails);
            var p2PReferringPayoutDetails = (P2PReferringPayoutDetails)payoutDetails;
            // A null count shows as 0.
            PlayersCount = p2PReferringPayoutDetails.PlayersCount.GetValueOrDefault();
            PrizeDetailsViewModel.SetData(p2PReferringPayoutDetails.PromoBonusCounters);
        }
    }
}
