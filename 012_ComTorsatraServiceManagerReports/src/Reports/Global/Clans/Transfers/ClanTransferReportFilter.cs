/*
 * Holds the clan transfer report's filter inputs, a creation date range and clan and member text,
 * and converts them into the transport filter sent to the server.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers
{
    [ClassVersion("1.0")]
    [Serializable]
    internal class ClanTransferReportFilter : BLReportBaseFilter
    {
        public ClanTransferReportFilter() { }

        /// <summary>
        /// Only this constructor sets a default creation date range; the parameterless one leaves
        /// CreationDate null.
        /// </summary>
        public ClanTransferReportFilter(IServer server)
            : base(server)
        {
            CreationDate = BLDateTimeRange.CreateDefaultRange();
        }

        /// <summary>
        /// Restores a serialized filter through the base class.
        /// </summary>
        public ClanTransferReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Creation date")]
        public BLDateTimeRange CreationDate { get; set; }

        [FilterCategory]
        [DisplayText("Clan")]
        [EditMaskString(EditMaskKeys.Alphanumeric)]
        public string Clan { get; set; }

        [FilterCategory]
        [DisplayText("Member")]
        [EditMaskString(EditMaskKeys.PlainText)]
        public string Member { get; set; }

        /// <summary>
        /// The member text is sent as a login mask, while the date range goes through
        /// TLConverter.PrepareDateRange.
        /// </summary>
        public override object GetTransport()
        {
            return new TClanTransfersFilter
                       {
                           clan = Clan,
                           creationDate = TLConverter.PrepareDateRange(CreationDate),
                           memberLoginMask = Member
                       };
        }

        public override string[] GetOrderProperties()
        {
            return new[] { "CreationDate", "Clan", "Member" };
        }
    }
}
