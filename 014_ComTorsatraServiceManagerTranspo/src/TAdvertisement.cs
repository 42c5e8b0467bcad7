/*
 * Describes an advertisement: its name, face and link, full and preview image bytes, display order
 * and show time, view and click counters, an enabled flag and a notChanged flag, and the logins
 * and dates of its creator and publisher.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAdvertisement : TIdentifiableTransportObject
    {
        public int? clickNumber;
        public DateTime? creationDate;
        public string creatorLogin;
        public bool? enabled;
        public string face;
        public byte[] imageValue;
        public string linkUrl;
        public string name;
        public bool notChanged;
        public int? order;
        public byte[] previewImageValue;
        public DateTime? publishDate;
        public string publisherLogin;
        public int? showTime;
        public int? viewNumber;
    }
}
