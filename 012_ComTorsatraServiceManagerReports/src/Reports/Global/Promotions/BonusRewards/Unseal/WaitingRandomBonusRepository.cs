/*
 * Wraps the two remote calls for waiting random prize bonuses. GetOptions requests the random
 * prize setting for a bonus id with BLRandomPrizeBonusSetting as the call's type. Unseal sends the
 * bonus id and a chosen option number with the two promo bonus types.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards.Unseal
{
    internal class WaitingRandomBonusRepository : BaseRepository
    {
        public WaitingRandomBonusRepository(IServer server)
            : base(server)
        {
        }

        public Task<AsyncCallEventArgs> GetOptions(BLBaseGUID bonusId)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_WAITING_RANDOM_BONUS_OPTIONS,
                server,
                new object[] { bonusId },
                typeof(BLRandomPrizeBonusSetting));
        }

        /// <summary>
        /// The option travels as a plain int next to the bonus id in the call's argument array.
        /// </summary>
        public Task<AsyncCallEventArgs> Unseal(BLBaseGUID bonusId, int option)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.UNSEAL_WAITING_RANDOM_BONUS,
                server,
                new object[] { bonusId, option },
                new[] { typeof(BLPromoBonus), typeof(BLPromoBonusForPlayer) });
        }
    }
}
