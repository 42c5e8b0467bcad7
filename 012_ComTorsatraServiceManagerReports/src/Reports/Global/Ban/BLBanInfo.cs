/*
 * Holds one ban record for display, built from a transport object. The transport constructor
 * forwards its fields to the field constructor, which converts GUIDs and dates and normalizes
 * strings through the Prepare helpers. It then sets Nickname, which only the transport path fills.
 * All values are read-only after construction.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    public class BLBanInfo
    {
        public BLBaseGUID Id { get; }

        public int? Minutes { get; }

        public string Message { get; }

        public string Initiator { get; }

        public string UnbanMessage { get; }

        public string Unbanner { get; }

        public DateTime BanDate { get; }

        public DateTime UnbanDate { get; }

        public BLBaseGUID Status { get; }

        public BLBaseGUID Type { get; }
        
        public string Nickname { get; }

        /// <summary>
        /// Chains to the field constructor first, so Nickname is the only value set here. An object
        /// built through the other constructor keeps Nickname null.
        /// </summary>
        public BLBanInfo(TBanInfo transport)
            : this(transport.guid, transport.date.GetDateTime(), transport.unbanDate.GetDateTime(), transport.status,
                transport.type, transport.initiator, transport.message, transport.minutes, transport.unbanner, transport.unbanComment)
        {
            Nickname = transport.nickname.PrepareString();
        }
                
        [SuppressMessage("ReSharper", "PossibleInvalidOperationException")]
        public BLBanInfo(TGuid id, DateTime banDate, DateTime unbanDate, TGuid status,
            TGuid type, string initiator, string message, int? minutes, string unbanner, string unbanMessage
           )
        {
            this.Id = id.GetBaseGUID();
            // GetValueOrDefault turns a date that the Prepare step returns as null into
            // DateTime.MinValue instead of throwing.
            BanDate = banDate.PrepareDateTime().GetValueOrDefault();
            UnbanDate = unbanDate.PrepareDateTime().GetValueOrDefault();
            this.Status = status.GetBaseGUID();
            this.Type = type.GetBaseGUID();
            this.Initiator = initiator.PrepareString();
            this.Message = message.PrepareString();
            this.Unbanner = unbanner.PrepareString();
            this.UnbanMessage = unbanMessage.PrepareString();           
            // Minutes is kept as given, so a null duration passes through unchanged.
            this.Minutes = minutes;
        }
    }
}
