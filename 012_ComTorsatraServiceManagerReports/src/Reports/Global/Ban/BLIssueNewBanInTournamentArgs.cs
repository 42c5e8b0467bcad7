/*
 * Carries a request to issue a new tournament ban by ban GUIDs and maps it to its transport type.
 * The GUIDs become an array, the message is normalized, and minutes, kick and pay-prize copy over.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal class BLIssueNewBanInTournamentArgs : BLBaseTournamentBanArgs, ITransportable<TIssueNewBanInTournamentArgs>
    {
        public ICollection<BLBaseGUID> BanGuids { get; set; }

     

        /// <summary>
        /// Same mapping as the tournament-player args, but keyed by ban GUIDs instead of player
        /// GUIDs.
        /// </summary>
        public TIssueNewBanInTournamentArgs CreateTransport()
        {
            TIssueNewBanInTournamentArgs res = new TIssueNewBanInTournamentArgs
            {
                banGuids = BanGuids.PrepareGUIDArray(),
                message = Message.PrepareString(),
                minutes = Minutes,
                payPrize = PayPrize,
                kick = Kick

            };
            return res;
        }
    }
}
