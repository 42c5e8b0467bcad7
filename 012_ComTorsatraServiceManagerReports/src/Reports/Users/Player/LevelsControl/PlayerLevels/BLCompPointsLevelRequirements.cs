/*
 * Holds what a player must earn to obtain a level and to keep it, plus the period it is measured
 * over, converting between transport and editable values. The server's session constants supply
 * the period id mapping in both directions.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
  internal class BLCompPointsLevelRequirements : ITransportable<TCompPointsLevelRequirements>
  {
    private readonly DatePeriodEnumConverter converter;
    /// <summary>
    /// Read from transport and written back unchanged by CreateTransport. It has no property, so
    /// edits can't reach it.
    /// </summary>
    private readonly Money bets;

    public BLCompPointsLevelRequirements(TCompPointsLevelRequirements transport, IServer server)
    {
      var constants = SessionDataCache.Instance[server].Constants;
      converter = new DatePeriodEnumConverter(constants.DatePeriodIds);

      bets = TLConverter.GetMoney(transport.bets, false);

      ObtainCompPoints = TLConverter.GetMoney(transport.compPoints, false);
      MaintainCompPoints = TLConverter.GetMoney(transport.maintainCompPoints, false);

      Period = converter.CreateEnum(TLConverter.GetBaseGUID(transport.period));
    }


    public Money ObtainCompPoints { get; set; }

    /// <summary>
    /// Editable. CompPointsLevel compares it against the value recorded at construction to detect
    /// changes.
    /// </summary>
    public Money MaintainCompPoints { get; set; }

    public DatePeriod Period { get; set; }


    public TCompPointsLevelRequirements CreateTransport()
    {
      return new TCompPointsLevelRequirements
      {
        bets = TLConverter.PrepareMoney(bets),
        compPoints = TLConverter.PrepareMoney(ObtainCompPoints),
        maintainCompPoints = TLConverter.PrepareMoney(MaintainCompPoints),
        period = TLConverter.PrepareGuid(converter.CreateId(Period))
      };
    }
  }
}
