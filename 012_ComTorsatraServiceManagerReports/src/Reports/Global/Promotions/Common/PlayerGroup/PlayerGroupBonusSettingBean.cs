/*
 * Carries player-group data to the bonus-setting editors: group names cached by id, and a loader
 * that takes a group id, a flag and a callback receiving the loaded text sources.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PlayerGroup
{
    internal class PlayerGroupBonusSettingBean : BaseBonusSettingBean
    {
        public IDictionary<BLBaseGUID, BLPlayerGroupName> PlayerGroupNames { get; set; }
        public Action<BLBaseGUID, bool, Action<IReadOnlyList<BLTextSources>>> LoadPlayerGroupActions { get; set; }
    }
}
