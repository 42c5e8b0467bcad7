/*
 * Supplies the load parameters for the player rummy table list: the context objects as a GUID
 * array, followed by the filter.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
  public class BLPlayerRummyTableList : BLViewListBase
  {
    /// <summary>
    /// Order matters: GUIDs first, filter second. Cast throws if any context object is not a
    /// BLBaseGUID.
    /// </summary>
    protected override object[] GetLoadParameters()
    {
      return new object[2]
      {
        TLConverter.PrepareGUIDArray(this.ContextIdObjects.Cast<BLBaseGUID>().ToList()),
        this.FilterLoad
      };
    }
  }
}
