/*
 * Arguments to transfer a TDecimal amount for a clan member, with a comment.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMakeClanTransferArgs : TBaseTransportObject
    {
        public TDecimal amount;
        public string comment;
        public TGuid memberGuid;
    }
}
