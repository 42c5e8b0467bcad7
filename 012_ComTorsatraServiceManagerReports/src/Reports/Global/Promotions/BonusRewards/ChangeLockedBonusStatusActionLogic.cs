/*
 * Bundles the bonus ids and a target status into BLChangeLockedBonusStatusArgs and sends them
 * through a new ChangeLockedBonusStatusRepository. The cancel and fraud actions share this path;
 * the release dialog builds its own args instead.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards
{
    internal class ChangeLockedBonusStatusActionLogic
    {
        private readonly IServer server;
        private readonly ICollection<BLBaseGUID> bonusesGuids;
        private readonly BLBaseGUID status;

        public ChangeLockedBonusStatusActionLogic(ICollection<BLBaseGUID> bonusesGuids, BLBaseGUID status, IServer server)
        {
            this.server = server;
            this.bonusesGuids = bonusesGuids;
            this.status = status;
        }

        public Task Call()
        {
            // The amount is always zero here; only ReleaseBonusViewModel passes a non-zero release
            // amount.
            var changeLockedBonusStatusArgs = new BLChangeLockedBonusStatusArgs(bonusesGuids, status, decimal.Zero);

            var repository = new ChangeLockedBonusStatusRepository(server);

            return repository.ChangeLockedBonusStatus(changeLockedBonusStatusArgs);
        }
    }
}
