/*
 * A named avatar pack holding its images and a status id, with local publish and archive dates
 * stored alongside a timezone object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAvatarsPack : TIdentifiableTransportObject
    {
        public TLocalDateTime archiveDate;
        public TAvatarContent[] avatars;
        public string name;
        public TLocalDateTime publishDate;
        public TGuid status;
        public TTimezone timezone;
    }
}
