/*
 * Holds when a level expires, as a period kind, a count of periods and an expiration type id, all
 * read from transport and written back to it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
  internal class BLCompPointsLevelExpirations : ITransportable<TCompPointsLevelExpirations>
  {
    /// <summary>
    /// Built from the server's session constants in the constructor and kept so that
    /// CreateTransport can map Period back through the same id set it was read from.
    /// </summary>
    private readonly DatePeriodEnumConverter converter;

    public BLCompPointsLevelExpirations(TCompPointsLevelExpirations transport, IServer server)
    {
      var constants = SessionDataCache.Instance[server].Constants;
      converter = new DatePeriodEnumConverter(constants.DatePeriodIds);

      Period = converter.CreateEnum(TLConverter.GetBaseGUID(transport.period));
      PeriodsNumber = transport.periodsNumber;
      Type = TLConverter.GetBaseGUID(transport.type);
    }

    public int PeriodsNumber { get; set; }

    public DatePeriod Period { get; set; }

    /// <summary>
    /// Kept as a raw id; the levels report compares it against the Never and AfterObtainPeriod
    /// expiration types.
    /// </summary>
    public BLBaseGUID Type { get; set; }


    public TCompPointsLevelExpirations CreateTransport()
    {
      return new TCompPointsLevelExpirations
      {
        periodsNumber = PeriodsNumber,
        period = TLConverter.PrepareGuid(converter.CreateId(Period)),
        type = TLConverter.PrepareGuid(Type)
      };
    }
  }
}
