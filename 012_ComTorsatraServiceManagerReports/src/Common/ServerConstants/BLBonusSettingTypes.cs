/*
 * Collects twelve bonus setting types from the transport object into get-only BLBaseGUID
 * properties. Each is built once in the constructor with 0 as the first argument, and an instance
 * does not change afterwards.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLBonusSettingTypes
  {
    public BLBonusSettingTypes(TBonusSettingTypes bonusSettingTypes)
    {
      FlatAmount = new BLBaseGUID(0, bonusSettingTypes.FLAT_AMOUNT);
      PercentOfDeposit = new BLBaseGUID(0, bonusSettingTypes.PERCENT_OF_DEPOSIT);
      // TicketToSettings reads the singular TICKET_TO_SETTING field, the only place where the
      // property name and the transport name differ this way.
      TicketToSettings = new BLBaseGUID(0, bonusSettingTypes.TICKET_TO_SETTING);
      TicketToTournament = new BLBaseGUID(0, bonusSettingTypes.TICKET_TO_TOURNAMENT);
      UpgradeCpLevel = new BLBaseGUID(0, bonusSettingTypes.UPGRADE_CP_LEVEL);
      // The two proportional-to-LBP variants are separate transport fields from FlatAmount and
      // PrizePoolEqually, so callers must compare against the exact variant they mean.
      FlatAmountProportionalToLbp = new BLBaseGUID(0, bonusSettingTypes.FLAT_AMOUNT_PROPORTIONAL_TO_LBP);
      OfflinePrize = new BLBaseGUID(0, bonusSettingTypes.OFFLINE_PRIZE);
      PrizePoolEqually = new BLBaseGUID(0, bonusSettingTypes.PRIZE_POOL_EQUALLY);
      PrizePoolProportionalToLbp = new BLBaseGUID(0, bonusSettingTypes.PRIZE_POOL_PROPORTIONAL_TO_LBP);
      ExcludeFromGroup = new BLBaseGUID(0, bonusSettingTypes.EXCLUDE_FROM_GROUP);
      IncludeToGroup = new BLBaseGUID(0, bonusSettingTypes.INCLUDE_TO_GROUP);
      RandomPrize = new BLBaseGUID(0, bonusSettingTypes.RANDOM_PRIZE);
    }

    /// <summary>
    /// Properties are declared in a different order from the assignments (UpgradeCpLevel comes
    /// before TicketToTournament here). This has no effect, because each property is assigned by
    /// name.
    /// </summary>
    public BLBaseGUID FlatAmount { get; }
    public BLBaseGUID PercentOfDeposit { get; }
    public BLBaseGUID TicketToSettings { get; }
    public BLBaseGUID UpgradeCpLevel { get; }
    public BLBaseGUID TicketToTournament { get; }
    public BLBaseGUID FlatAmountProportionalToLbp { get; }
    public BLBaseGUID OfflinePrize { get; }
    public BLBaseGUID PrizePoolEqually { get; }
    public BLBaseGUID PrizePoolProportionalToLbp { get; }
    public BLBaseGUID ExcludeFromGroup { get; }
    public BLBaseGUID IncludeToGroup { get; }
    public BLBaseGUID RandomPrize { get; }
  }
}
