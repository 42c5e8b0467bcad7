/*
 * Paged avatar filter by date range, faces, one guid, gamer login and short id, and status ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAvatarListFilter : TBaseFilter
    {
        public TDateRange date;
        public string[] faces;
        public TGuid guid;
        public TGamerLogin login;
        public TGamerShortId shortId;
        public TGuid[] status;
    }
}
