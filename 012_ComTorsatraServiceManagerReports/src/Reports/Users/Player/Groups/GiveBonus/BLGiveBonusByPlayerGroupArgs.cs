/*
 * Carries the bonus settings, the comment and the target player group for one give-bonus request,
 * and turns them into the transport object sent to the server. The values are fixed at
 * construction. CreateTransport runs the settings and the group id through shared converters and
 * copies the comment unchanged.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.GiveBonus
{
    internal class BLGiveBonusByPlayerGroupArgs : ITransportable<TGiveBonusByPlayerGroupArgs>
    {
        private readonly IReadOnlyList<BLBaseBonusSetting> bonusesSettings;
        private readonly string comment;
        private readonly BLBaseGUID playerGroupId;

        public BLGiveBonusByPlayerGroupArgs(IReadOnlyList<BLBaseBonusSetting> bonusesSettings, string comment, BLBaseGUID playerGroupId)
        {
            this.bonusesSettings = bonusesSettings;
            this.comment = comment;
            this.playerGroupId = playerGroupId;
        }

        /// <summary>
        /// Builds a new transport object on each call, so calling it twice gives two separate
        /// objects.
        /// </summary>
        public TGiveBonusByPlayerGroupArgs CreateTransport()
        {
            return new TGiveBonusByPlayerGroupArgs
            {
                bonusesSettings = BonusSettingsTransportConverter.PrepareSettings(bonusesSettings),
                comment = comment,
                playerGroupId = TLConverter.PrepareGuid(playerGroupId)
            };
        }
    }
}
