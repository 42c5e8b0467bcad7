/*
 * Maps a tournament unban request to its transport type the same way as the table unban args. The
 * ban GUIDs from the base become an array and the comment is normalized.
 */
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    public class BLUnbanPlayerinTournamentArgs : BaseUnbanArgs, ITransportable<TUnbanPlayerInTournamentArgs>
    {
        public TUnbanPlayerInTournamentArgs CreateTransport()
        {
            TUnbanPlayerInTournamentArgs res = new TUnbanPlayerInTournamentArgs
            {
                banGuids = BanGuids.PrepareGUIDArray(),
                comment = Comment.PrepareString()
            };
            return res;
        }
    }

}
