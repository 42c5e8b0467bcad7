/*
 * Summary of one clan: description, logo bytes, balance, total chips and member count, plus
 * created and deleted dates that can be null, without TClanListItem's table and rake fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanSummaryInfo : TIdentifiableTransportObject
    {
        public TMoney balance;
        public System.DateTime? created;
        public System.DateTime? deleted;
        public string description;
        public string face;
        public byte[] logo;
        public string name;
        public int shortId;
        public TGuid status;
        public TMoney totalChips;
        public int totalMembers;
    }
}
