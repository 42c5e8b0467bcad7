/*
 * Wraps the CHANGE_LOCKED_BONUS_STATUS remote call, which every status change in this folder uses.
 * The args are converted with CreateTransport before sending, and BLPromoBonus and
 * BLPromoBonusForPlayer are passed as the call's types.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards
{
    internal class ChangeLockedBonusStatusRepository : BaseRepository
    {
        public ChangeLockedBonusStatusRepository(IServer server) : base(server)
        {
        }

        public Task<AsyncCallEventArgs> ChangeLockedBonusStatus(BLChangeLockedBonusStatusArgs args)
        {
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.CHANGE_LOCKED_BONUS_STATUS,
                server,
                new object[] { args.CreateTransport() },
                new[] { typeof(BLPromoBonus), typeof(BLPromoBonusForPlayer) });
        }
    }
}
