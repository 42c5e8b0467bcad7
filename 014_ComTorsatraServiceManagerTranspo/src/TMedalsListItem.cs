/*
 * Medal list row with a single string name and description instead of localized arrays, plus image
 * bytes, weight and the count issued.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMedalsListItem : TIdentifiableTransportObject
    {
        public bool active;
        public byte[] bigimageData;
        public string description;
        public int issuedCount;
        public TGuid medalType;
        public string name;
        public byte[] smallimageData;
        public int weight;
    }
}
