/*
 * Property bag passed to bonus setting controls: the setting being edited, labels for expiration
 * period units, a game access rule view model and a callback that takes a GUID.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    internal abstract class BaseBonusSettingBean
    {
        public IDictionary<BLBaseGUID, string> ExpirationPeriodUnits { get; set; }

        public BLBaseBonusSetting BonusSetting { get; set; }

        public Action<BLBaseGUID> PocketChanged { get; set; }

        public AccessRuleSingleSelectionViewModel GamesAccesRuleViewModel { get; set; }
    }
}
