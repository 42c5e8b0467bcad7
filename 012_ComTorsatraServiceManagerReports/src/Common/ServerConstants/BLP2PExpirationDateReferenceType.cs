/*
 * Provides the two P2P expiration date reference identifiers, Finish and Start, as BLGuid values
 * created once from the transport object and never reassigned.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using BLGuid = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLP2PExpirationDateReferenceType
    {
        private readonly BLGuid finish;
        private readonly BLGuid start;

        public BLP2PExpirationDateReferenceType(TP2pExpirationDateReferenceType referenceType)
        {
            // Both fields are readonly, so picking up different transport values means building a
            // new instance.
            this.finish = new BLGuid(0, referenceType.FINISH);
            this.start = new BLGuid(0, referenceType.START);
        }

        public BLGuid Finish { get { return this.finish; } }

        public BLGuid Start { get { return this.start; } }
    }
}
