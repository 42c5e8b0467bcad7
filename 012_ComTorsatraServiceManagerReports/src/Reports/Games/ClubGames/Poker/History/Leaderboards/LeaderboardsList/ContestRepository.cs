/*
 * Wraps the server calls that the contest details window needs, so that the window's code does not
 * call the server itself. Each method packs its arguments into an object array and passes them,
 * with a method ID and a transport type, to SimplifiedServiceCall.AsyncCallTask on the server held
 * by BaseRepository. Each returns an AsyncCallEventArgs. The cash drop methods replace the loaded
 * transport converters with the model objects they wrap. The payout details call returns the
 * server result as it comes.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    #region Using section

    using System;
    using System.Linq;
    using System.Threading.Tasks;

    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
    using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Details;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo.Transport;
    using Com.Torsatra.ServiceManager.TransportLayer;

    #endregion

    /// <inheritdoc />
    /// <summary>
    /// Репозиторий для отчета "Турниры".
    /// Нужен для того чтобы вызывать сервер не из GUI этого отчета.
    /// </summary>
    internal class ContestRepository : BaseRepository
    {
        #region Constructors

        /// <inheritdoc />
        /// <summary>
        /// Простой конструктор
        /// </summary>
        /// <param name="server">Сервер.</param>
        public ContestRepository(IServer server) 
            : base(server)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the cash drop paytable for one contest. On success the loaded converters are
        /// replaced by their Paytable values, and ChangedObjects and TotalRecords are kept from the
        /// original call.
        /// </summary>
        public async Task<AsyncCallEventArgs> GetCashDropPaytable(BLBaseGUID contestId)
        {
            // The contest GUID is turned into its transport form with TLConverter.PrepareGuid
            // before it is sent.
            var methodArgs = new object[]
            {
                TLConverter.PrepareGuid(contestId)
            };

            var resultCall = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_CASH_DROP_PAYTABLE, this.server, methodArgs, typeof(CashDropPaytableTransportConverter));

            // Only a loaded result is unwrapped. Otherwise the original result goes back
            // unchanged, together with whatever errors it carries.
            if (resultCall.IsLoaded)
            {
                var resultData = resultCall.Objects.Cast<CashDropPaytableTransportConverter>()
                    .Select(converter => converter.Paytable).ToList();

                return new AsyncCallEventArgs(
                    resultData, 
                    resultCall.ChangedObjects,
                    resultCall.TotalRecords);
            }

            return resultCall;
        }

        /// <summary>
        /// Sends the leaderboard payout-details type id first and the contest id second. The task
        /// is returned without awaiting, so its Objects are ContestPayoutDetails instances, which
        /// ContestPayoutDetailsViewModel casts directly.
        /// </summary>
        public Task<AsyncCallEventArgs> GetPromoCodePayoutDetails(BLBaseGUID contestId)
        {
            var methodArgs = new object[]
                             {
                                 Constants.PromotionPayoutDetailsTypeIds.Leaderboard,
                                 contestId,
                             };

            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PROMOTION_PAYOUT_DETAILS, this.server, methodArgs, typeof(ContestPayoutDetails));
        }

        /// <summary>
        /// Asks the server to redistribute cash drop moments for one contest; includeMissed is
        /// passed through as the second argument.
        /// </summary>
        public async Task<AsyncCallEventArgs> RedistributeCashDropMoments(BLBaseGUID contestId, bool includeMissed)
        {
            var methodArgs = new object[]
                             {
                                 TLConverter.PrepareGuid(contestId),
                                 includeMissed
                             };

            var resultCall = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.REDISTRIBUTE_CASH_DROP_MOMENTS, this.server, methodArgs, typeof(DropsViewTransportConverter));

            // Unlike GetCashDropPaytable, a call that did not load produces a new result that
            // carries only LogicErrors. The other fields of the original result are dropped.
            return resultCall.IsLoaded
                ? new AsyncCallEventArgs(
                    resultCall.Objects.Cast<DropsViewTransportConverter>().Select(converter => converter.DropsView).ToList(), 
                    resultCall.ChangedObjects,
                    resultCall.TotalRecords)
                : new AsyncCallEventArgs(resultCall.LogicErrors);
        }

        #endregion
    }
}
