/*
 * Remote activity source that adds a table name; the poker game source extends it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClubGameRemoteActivitySource : TRemoteActivitySource
    {
        public string tableName;
    }
}
