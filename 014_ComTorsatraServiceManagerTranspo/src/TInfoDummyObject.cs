/*
 * Gathers public fields typed with the bonus setting and schedule types, with no logic. Unlike
 * TDummyObject3, it has no base class. Fields are sorted by name, so the schedule fields (daily,
 * hourly, monthly, once and weekly) are interleaved with the bonus setting fields rather than
 * grouped, and a new field belongs at its name position.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TInfoDummyObject
    {
        public TDailySchedule dailySchedule;
        public TExcludeFromGroupBonusSetting excludeFromGroupBonusSetting;
        public TFlatAmountBonusSetting flatAmountBonusSetting;
        public THourlySchedule hourlySchedule;
        public TIncludeToGroupBonusSetting includeToGroupBonusSetting;
        public TMonthlySchedule monthlySchedule;
        public TOfflinePrizeBonusSetting offlinePrizeBonusSetting;
        public TOnceSchedule onceSchedule;
        public TPartOfLbpBonusSetting partOfLbpBonusSetting;
        public TPercentOfDepositBonusSetting percentOfDepositBonusSetting;
        public TPrizePoolEquallyBonusSetting prizePoolEquallyBonusSetting;
        public TPrizePoolProportionalToLbpBonusSetting prizePoolProportionalToLbpBonusSetting;
        public TSpecificTicketBonusSetting specificTicketBonusSetting;
        public TTicketBonusSetting ticketBonusSetting;
        public TUpgradeCpLevelBonusSetting upgradeCpLevelBonusSetting;
        public TWeeklySchedule weeklySchedule;
    }
}
