/*
 * Holds the state shown in the contest details window. Load first copies name, status, type and
 * dates from the ContestReport already in the list, so the window shows them at once. It then
 * starts LoadAsync, which fetches ContestPayoutDetails through ContestRepository. SetData then
 * overwrites those fields with the server values, adds the participant count, hands drops to
 * DropsInfoViewModel and passes bonus counters to PrizeDetailsViewModel. Each property setter goes
 * through SetPropertyValue with its own name, so bound controls refresh.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Details.View
{
    using System;
    using System.Linq;

    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Helpers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.View;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo.View;

    /// <inheritdoc />
    /// <summary>
    /// Вью-модель для окна отображением детализированной информации промоакции
    /// </summary>
    internal class ContestPayoutDetailsViewModel : BasePromotionPayoutDetailsViewModel
    {
        #region Static and Readonly Fields

        /// <summary>
        /// This is the same repository that ContestPayoutDetailsAction gives to DropsInfoViewModel.
        /// </summary>
        private readonly ContestRepository contestRepository;

        private string contestStatus;

        private string contestType;

        private DateTime contestEnd;

        private DateTime contestStart;

        /// <summary>
        /// Set only from server data, so it stays 0 until the details load.
        /// </summary>
        private long contestParticipants;

        /// <summary>
        /// Set only from the report in Load; SetData does not change it.
        /// </summary>
        private ContestType? contestTypeId;
        #endregion

        #region Constructors and Destructors

        /// <inheritdoc />
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="ContestPayoutDetailsViewModel"/> .
        /// </summary>
        /// <param name="contestRepository">The promotion repository</param>
        /// <param name="formatProvider">The format provider</param>
        public ContestPayoutDetailsViewModel(
            ContestRepository contestRepository,
            IFormatProvider formatProvider,
            DropsInfoViewModel dropsInfoViewModel)
            : base(formatProvider)
        {
            this.contestRepository = contestRepository;
            this.DropsInfoViewModel = dropsInfoViewModel;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Receives the contest GUID in Load and the drops view in SetData.
        /// </summary>
        public DropsInfoViewModel DropsInfoViewModel { get; }

        /// <summary>
        /// Gets the promotion status.
        /// </summary>
        public string ContestStatus
        {
            get => this.contestStatus;

            // The name string must match the property name, or bindings will not see the change.
            private set => this.SetPropertyValue(ref this.contestStatus, value, "ContestStatus");
        }

        /// <summary>
        /// Gets the promotion type ID.
        /// </summary>
        public string ContestType
        {
            get => this.contestType;

            private set => this.SetPropertyValue(ref this.contestType, value, "ContestType");
        }

        /// <summary>
        /// The typed contest kind, alongside the display text in ContestType.
        /// </summary>
        public ContestType? ContestTypeId
        {
            get => this.contestTypeId;

            private set => this.SetPropertyValue(ref this.contestTypeId, value, "ContestTypeId");
        }

        /// <summary>
        /// Gets the promotion start date.
        /// </summary>
        public DateTime ContestStart
        {
            get => this.contestStart;

            private set => this.SetPropertyValue(ref this.contestStart, value, "ContestStart");
        }

        /// <summary>
        /// Gets the promotion finish date.
        /// </summary>
        public DateTime ContestEnd
        {
            get => this.contestEnd;

            private set => this.SetPropertyValue(ref this.contestEnd, value, "ContestEnd");
        }

        /// <summary>
        /// Gets the participants count.
        /// </summary>
        public long ContestParticipants
        {
            get => this.contestParticipants;

            private set => this.SetPropertyValue(ref this.contestParticipants, value, "ContestParticipants");
        }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Assigns values from the report synchronously, then calls LoadAsync. Values from the
        /// server replace them later.
        /// </summary>
        public void Load(ContestReport contestReport)
        {
            this.ContestTypeId = contestReport.ContestType;
            this.PromotionName = contestReport.Name;
            this.ContestStatus = contestReport.Status.GetCurrentItemText;
            this.ContestType = contestReport.ContestTypeName;
            this.ContestStart = contestReport.StartDate;
            this.ContestEnd = contestReport.EndDate;
            // Marks the prize details as belonging to a contest before any payout data arrives.
            this.PrizeDetailsViewModel.IsContest = true;
            // DropsInfoViewModel gets the contest GUID here, before the details request starts.
            this.DropsInfoViewModel.SetContestSetting(contestReport.Guid);

            // LoadAsync is async void, so Load returns at once and errors are handled only inside
            // LoadAsync.
            this.LoadAsync(contestReport.Guid);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs as async void, so the catch block is the only place where its errors are handled.
        /// </summary>
        private async void LoadAsync(BLBaseGUID contestReportId)
        {
            try
            {
                this.IsLoading = true;

                var resultCall = await this.contestRepository.GetPromoCodePayoutDetails(contestReportId);

                // IsLoading is cleared after the call returns, whether or not it loaded.
                this.IsLoading = false;

                // If the call did not load, nothing is replaced and the values from the report
                // stay on screen.
                if (resultCall.IsLoaded)
                {
                    // First throws InvalidOperationException on an empty result; the catch block
                    // below passes that to MessageHelper.ProcessError.
                    var promotionPayoutDetails = resultCall.Objects.Cast<ContestPayoutDetails>().First();
                    this.SetData(promotionPayoutDetails);
                }
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }

        protected override void SetData(BasePromotionPayoutDetails promotionPayoutDetails)
        {
            // The base fields are filled first. The cast assumes the ContestPayoutDetails type
            // that LoadAsync requests.
            base.SetData(promotionPayoutDetails);
            var contestPayoutDetails = (ContestPayoutDetails)promotionPayoutDetails;
            this.ContestStatus = contestPayoutDetails.ContestStatus;
            this.ContestType = contestPayoutDetails.ContestType;
            this.ContestStart = contestPayoutDetails.ContestStartDate;
            this.ContestEnd = contestPayoutDetails.ContestFinishDate;
            this.ContestParticipants = contestPayoutDetails.ContestParticipants;

            // ContestPayoutDetails leaves DropsView null when the transport had no drops, and then
            // the drops view model is left as it was.
            if (contestPayoutDetails.DropsView != null)
            {
                this.DropsInfoViewModel.SetDropsView(contestPayoutDetails.DropsView);
            }

            // Instant counters are passed first and final counters second.
            this.PrizeDetailsViewModel.SetData(contestPayoutDetails.InstantPromoBonusCounters, contestPayoutDetails.FinalPromoBonusCounters);
        }
        #endregion
    }
}
