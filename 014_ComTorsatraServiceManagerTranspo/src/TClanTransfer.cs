/*
 * One transfer between a clan and a member: amount and comment, the initiator and processor each
 * with a member role, creation and process dates that can be null, and a status.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanTransfer : TIdentifiableTransportObject
    {
        public TMoney amount;
        public TGuid clanGuid;
        public string clanName;
        public string comment;
        public System.DateTime? creationDate;
        public TInitiator initiator;
        public TGuid initiatorMemberRole;
        public TGuid memberGuid;
        public string memberLogin;
        public System.DateTime? processDate;
        public TInitiator processor;
        public TGuid processorMemberRole;
        public TGuid status;
    }
}
