/*
 * Carries a table ban request for a set of game sessions and turns it into its transport type. The
 * session GUIDs become an array, the message is normalized, and minutes pass as set.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal class BLBanPlayerOnTableArgs : BLBaseBanArgs, ITransportable<TBanPlayerOnTableArgs>
    {
        public ICollection<BLBaseGUID> GameSessionGuids { get; set; }
        
        /// <summary>
        /// Only three fields are filled, because the table base args hold no kick or prize flags.
        /// </summary>
        public TBanPlayerOnTableArgs CreateTransport()
        {
            TBanPlayerOnTableArgs res = new TBanPlayerOnTableArgs
            {
                gameSessionGuids = GameSessionGuids.PrepareGUIDArray(),
                message = Message.PrepareString(),
                minutes = Minutes,

            };
            return res;
        }
    }
}
