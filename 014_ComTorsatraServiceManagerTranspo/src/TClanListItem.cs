/*
 * Row for a clan list: balance, rake, total chips, member and table counts, and created and
 * deleted dates that can be null; the table counts are long, the member count is int.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanListItem : TIdentifiableTransportObject
    {
        public TMoney balance;
        public System.DateTime? created;
        public System.DateTime? deleted;
        public string face;
        public string name;
        public long openTables;
        public TMoney rake;
        public int shortId;
        public TGuid status;
        public TMoney totalChips;
        public int totalMembers;
        public long totalTables;
    }
}
