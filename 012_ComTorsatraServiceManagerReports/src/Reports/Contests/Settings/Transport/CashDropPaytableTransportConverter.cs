/*
 * Converts a transport cash drop paytable into the model on construction and exposes the result as
 * Paytable. The prize type GUID is mapped to an enum using the prize type ids from the server's
 * session cache, and the amount goes through a nullable money conversion.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport
{
  internal class CashDropPaytableTransportConverter
  {
    public CashDropPaytableTransportConverter(TCashDropPaytable transport, IServer server)
    {
      Paytable = Create(transport, server);
    }

    public CashDropPaytable Paytable { get; }

    private static CashDropPaytable Create(TCashDropPaytable transport, IServer server)
    {
      // The id-to-enum table depends on the server, so the cache entry for this server must
      // already be loaded.
      CashDropPrizeTypeEnumConverter converter = new CashDropPrizeTypeEnumConverter(SessionDataCache.Instance[server].Constants.CashDropPrizeTypeIds);

      BLBaseGUID prizeTypeId = TLConverterBase.GetBaseGUID(transport.prizeType);

      return new CashDropPaytable(converter.CreateEnum(prizeTypeId), TLConverter.GetMoneyNullable(transport.amount), transport.activeJackpot);
    }
  }
}
