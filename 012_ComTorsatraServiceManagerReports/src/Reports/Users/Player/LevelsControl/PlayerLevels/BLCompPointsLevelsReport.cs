/*
 * Turns one level list item from transport into a read-only report row, with display values for
 * its name, player count, comp point thresholds, obtain period, expiration, multiplier and bonus
 * memo. The constructor derives each display string from the transport data, the server's
 * constants and dictionary lookups. The property attributes drive how the grid labels and totals
 * each column, and GetOrderProperties fixes the column order.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
  [ClassVersion("1.9")]
  internal class BLCompPointsLevelsReport : BLReportBase
  {
    protected BLCompPointsLevelsReport(TCompPointsLevelListItem transport, IServer server)
      : base(transport, server)
    {
      Name = transport.name;

      // The player count is shown as a link only when it is above zero.
      CountPlayers = new NumericLinkValue(transport.playersCount, transport.playersCount > 0);

      Manual = transport.manual;

      Default = transport.@default;


      // Manual levels show an empty obtain period and leave both comp point thresholds unset.
      // Automatic levels read the thresholds only when requirements are present.
      if (Manual)
      {
        ObtainPeriod = string.Empty;
      }
      else if(transport.requirements is { } requirements)
      {
        CompPointsToObtain = TLConverter.GetMoney(requirements.compPoints, false);
        CompPointsToMaintain = TLConverter.GetMoney(requirements.maintainCompPoints, false);

        var converter=new DatePeriodEnumConverter(Constants.DatePeriodIds);
        var periodId = TLConverter.GetBaseGUID(requirements.period);
        var datePeriod = converter.CreateEnum(periodId);
        var periodName = TLConverter.GetDictionaryValueByKey("DYID_PLAYER_COMP_POINTS_LEVEL_PERIODS", requirements.period, server);

        // An era period shows its name alone. Any other period is prefixed with the literal 1, so
        // a period name P becomes "1 P".
        ObtainPeriod = datePeriod == DatePeriod.Era ? periodName : $"{1} {periodName}";
      }

      // The expiration type selects one of three texts: Never, immediately after the obtain
      // period, or a count of periods. For example, periodsNumber 3 with period name P gives "In 3
      // P after obtain period ends".
      var expirationType = Constants.LevelExpirationTypes;
      var type = TLConverter.GetBaseGUID(transport.expirations.type);
      
      if (type.Equals(expirationType.Never))
      {
        ExpirationPeriod = "Never";
      }
      else if (type.Equals(expirationType.AfterObtainPeriod))
      {
        ExpirationPeriod = "Immediately after obtain period ends";
      }
      else
      {
        var periodsNumber = transport.expirations.periodsNumber;
        var expirationPeriodName = TLConverter.GetDictionaryValueByKey("DYID_PLAYER_COMP_POINTS_LEVEL_PERIODS", transport.expirations.period, server);
        ExpirationPeriod = $"In {periodsNumber} {expirationPeriodName} after obtain period ends";
      }

      // A null multiplier from transport falls back to 1.0.
      CompPointsMultiplier = transport.compPointsMultiplier ?? BLCompPointsLevelBenefits.defaultMultiplier;

      RewardMemo = new BLTextSources(transport.rewardMemo, server);
    }

    /// <summary>
    /// The parameterless constructor leaves every property at its default.
    /// </summary>
    protected BLCompPointsLevelsReport()
    {
    }

    [CommonCategory]
    [DisplayText("Level")]
    public string Name { get; }

    [CommonCategory]
    [DisplayText("Players")]
    [ShowLinkButton("PLAYERS_LINK")]
    [Summary(SummaryType.Sum)]
    public NumericLinkValue CountPlayers { get; }

    [CommonCategory]
    [DisplayText("CP to obtain")]
    public Money CompPointsToObtain { get; }

    [CommonCategory]
    [DisplayText("CP to maintain")]
    public Money CompPointsToMaintain { get; }

    [CommonCategory]
    [DisplayText("Obtain period")]
    public string ObtainPeriod { get; }

    [CommonCategory]
    [DisplayText("Expiration")]
    public string ExpirationPeriod { get; }

    [CommonCategory]
    [DisplayText("Multiplier")]
    [EditMaskString(EditMaskKeys.Numeric | EditMaskKeys.Incomplete)]
    [DisableTotalSummary]
    public double CompPointsMultiplier { get; }

    [CommonCategory]
    [DisplayText("Bonus")]
    public BLTextSources RewardMemo { get; }

    public bool Manual { get; }
    public bool Default { get; }

    public override string GetCaption()
    {
      return "Levels";
    }

    public override string[] GetOrderProperties()
    {
      return new[]
             {
               nameof(Name),
               nameof(CountPlayers),
               nameof(CompPointsToObtain),
               nameof(ObtainPeriod),
               nameof(ExpirationPeriod),
               nameof(CompPointsToMaintain),
               nameof(CompPointsMultiplier),
               nameof(RewardMemo)
             };
    }
  }
}
