/*
 * Carries a tournament ban request for a set of tournament players and copies it into its
 * transport type. The GUIDs become an array, the message is normalized, and minutes, kick and
 * pay-prize pass as they are.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{

    internal class BLBanPlayerInTournamentArgs : BLBaseTournamentBanArgs, ITransportable<TBanPlayerInTournamentArgs>
    {
        public ICollection<BLBaseGUID> TournamentPlayersGuids { get; set; }

        /// <summary>
        /// Builds a new transport on each call from the current values, including the Message,
        /// Minutes, PayPrize and Kick inherited from the base args.
        /// </summary>
        public TBanPlayerInTournamentArgs CreateTransport()
        {
            TBanPlayerInTournamentArgs res = new TBanPlayerInTournamentArgs
            {
                tournamentPlayersGuids = TournamentPlayersGuids.PrepareGUIDArray(),
                message = Message.PrepareString(),
                minutes = Minutes,
                payPrize = PayPrize,
                kick = Kick

            };
            return res;
        }
    }
}
