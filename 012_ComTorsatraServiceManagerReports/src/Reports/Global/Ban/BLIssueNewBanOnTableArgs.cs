/*
 * Carries a request to issue a new table ban by ban GUIDs and maps it to its transport type. The
 * GUIDs become an array and the message is normalized.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal class BLIssueNewBanOnTableArgs : BLBaseBanArgs, ITransportable<TIssueNewBanOnTableArgs>
    {
        public ICollection<BLBaseGUID> BanGuids { get; set; }
        /// <summary>
        /// Builds a new transport on each call, and Minutes is copied exactly as set.
        /// </summary>
        public TIssueNewBanOnTableArgs CreateTransport()
        {
            TIssueNewBanOnTableArgs res = new TIssueNewBanOnTableArgs
            {
                banGuids = BanGuids.PrepareGUIDArray(),
                message = Message.PrepareString(),
                minutes = Minutes
              
            };
            return res;
        }
    }
}
