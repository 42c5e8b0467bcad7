/*
 * View contract for prizes by range: it takes a range caption, a presenter, records and a bonus
 * settings bean, is told when a bonus setting is added or edited, can be made read-only, and holds
 * an Action<bool> for bonus settings changes.
 */
using System;
using System.Collections;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates
{
    internal interface IPrizeForRangeView
    {
        Action<bool> OnBonusSettingsChanged { get; set; }
        void SetRangeCaption(string caption);

        void SetPresenter(PrizeForRangePresenter presenter);

        void SetRecords(IEnumerable records);

        void SetBonusSettingBean(BonusSettingsBean bean);

        void BonusSettingAdded(BLBaseBonusSetting bonusSetting);

        void BonusSettingEdited();

        void SetReadOnly();
    }
}
