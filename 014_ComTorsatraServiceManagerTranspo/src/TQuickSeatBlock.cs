/*
 * A configured block that holds banners and a filter; the filter is typed as the empty
 * TQuickSeatBlockFilter base, so it can carry any of its subclasses.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatBlock : TIdentifiableTransportObject
    {
        public TGuid accessRule;
        public TQuickSeatBanner[] banners;
        public TQuickSeatBlockFilter filter;
        public string name;
        public TGuid status;
        public TGuid type;
    }
}
