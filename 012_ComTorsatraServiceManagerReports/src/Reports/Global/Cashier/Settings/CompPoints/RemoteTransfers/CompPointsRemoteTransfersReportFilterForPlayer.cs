/*
 * Variant of the comp-point remote transfer filter whose criteria list leaves out the face and
 * player fields; it builds its request through the inherited GetTransport.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.RemoteTransfers
{
    [ClassVersion("1.0")]
    [Serializable]
    internal class CompPointsRemoteTransfersReportFilterForPlayer: CompPointsRemoteTransfersReportFilter
    {
        public CompPointsRemoteTransfersReportFilterForPlayer()
        {
        }

        public CompPointsRemoteTransfersReportFilterForPlayer(IServer server)
            : base(server)
        { }

        public CompPointsRemoteTransfersReportFilterForPlayer(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        public override string[] GetOrderProperties()
        {
            // Only Date, RemoteSystems, Statuses, InternalId and Comment are listed. Face, Login,
            // Nickname and ShortId are left out of the list but still exist on the filter, and the
            // inherited GetTransport still sends them.
            string[] orderItems =
                            {
                                "Date",
                                "RemoteSystems",
                                "Statuses",
                                "InternalId",
                                "Comment"
                            };

            return orderItems;
        }
    }
}
