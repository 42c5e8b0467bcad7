/*
 * Filters level changes by arrays of types, faces, levels and players, a period, initiator login
 * or system flag, and login and short id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerLevelChangeFilter : TBaseFilter
    {
        public TGuid[] changeTypes;
        public string[] faces;
        public bool initiatorIsSystem;
        public string initiatorLogin;
        public TGuid[] levelGuids;
        public TPlayerLogin login;
        public TDateRange period;
        public TGuid[] playerGuids;
        public TPlayerShortId shortId;
    }
}
