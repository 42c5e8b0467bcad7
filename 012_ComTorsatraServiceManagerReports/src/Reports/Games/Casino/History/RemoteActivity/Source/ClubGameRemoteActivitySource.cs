/*
 * Remote activity source for club games that adds the table name from the transport object; the
 * history report shows it for Poker and ChinesePoker.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
  class ClubGameRemoteActivitySource : RemoteActivitySource
  {
    public ClubGameRemoteActivitySource(TClubGameRemoteActivitySource source, IServer server) : base(source, server)
    {
      TableName = source.tableName;
    }

    public string TableName { get; }
  }
}
