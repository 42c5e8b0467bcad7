/*
 * Maps a table unban request, held in the base class as ban GUIDs and a comment, to its transport
 * type. The GUIDs become an array and the comment is normalized.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    public class BLUnbanPlayerOnTableArgs : BaseUnbanArgs, ITransportable<TUnbanPlayerOnTableArgs>
    {
        public TUnbanPlayerOnTableArgs CreateTransport()
        {
            TUnbanPlayerOnTableArgs res = new TUnbanPlayerOnTableArgs
            {
                banGuids = BanGuids.PrepareGUIDArray(),
                comment = Comment.PrepareString()
            };
            return res;
        }
    }

}
