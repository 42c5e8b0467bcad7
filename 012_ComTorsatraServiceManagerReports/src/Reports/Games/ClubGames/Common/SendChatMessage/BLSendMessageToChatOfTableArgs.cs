/*
 * Carries the table IDs and the text for one chat message sent to several tables, and turns them
 * into the transport argument. The list reference is kept rather than copied, so changes made to
 * it before CreateTransport runs are included.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    internal class BLSendMessageToChatOfTableArgs : ITransportable<TSendMessageToChatOfTableArgs>
    {
        private readonly List<BLBaseGUID> table;
        private readonly string message;

        public BLSendMessageToChatOfTableArgs(List<BLBaseGUID> table, string message)
        {
            this.table = table;
            this.message = message;
        }

        public TSendMessageToChatOfTableArgs CreateTransport()
        {
            // Each call builds a new transport object from the current list and message, so it can
            // be called more than once.
            return new TSendMessageToChatOfTableArgs
            {
                tables = TLConverter.PrepareGUIDArray((ICollection<BLBaseGUID>)table),
                message = message
            };
        }
    }
}
