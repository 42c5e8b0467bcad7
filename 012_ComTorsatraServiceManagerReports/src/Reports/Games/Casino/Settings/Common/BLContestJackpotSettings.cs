/*
 * Turns a contest jackpot settings transport into read-only values: three money amounts, the
 * leaderboard schedule period and the leaderboard settings id. The schedule period is mapped from
 * a GUID using the constants cached for the given server, so that server's session data must
 * already be in SessionDataCache.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common
{
  internal class BLContestJackpotSettings : BLAbstractJackpotSettings
  {
    public BLContestJackpotSettings(TContestJackpotSettings transport, IServer server)
    {
      // Fee is the only amount read with true as the second argument of GetMoney.
      this.Fee = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.fee, true);
      this.MaxFee = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.maxFee, false);
      this.PotPart = Com.Torsatra.ServiceManager.Reports.Common.TLConverter.GetMoney(transport.potPart, false);
      var constants = SessionDataCache.Instance[server].Constants;
      // The converter is built from the server's LeaderboardSchedulePeriodIds and turns the
      // transport GUID into a ContestSchedulePeriod value.
      this.LeaderboardScheduleType = new ContestSchedulePeriodEnumConverter(constants.LeaderboardSchedulePeriodIds).CreateEnum(TLConverterBase.GetBaseGUID(transport.contestScheduleType));
      this.LeaderboardSettingsId = new BLBaseGUID(transport.contestSettingsId);
    }

    public Com.Torsatra.ServiceManager.Reports.Common.Money Fee { get; }

    public Com.Torsatra.ServiceManager.Reports.Common.Money MaxFee { get; }

    public Com.Torsatra.ServiceManager.Reports.Common.Money PotPart { get; }

    public ContestSchedulePeriod LeaderboardScheduleType { get; }

    public BLBaseGUID LeaderboardSettingsId { get; }

    /// <summary>
    /// Returns a new TContestJackpotSettings; none of the values held here are copied into it.
    /// </summary>
    public override TAbstractJackpotSettings CreateTransport() => new TContestJackpotSettings();
  }
}
