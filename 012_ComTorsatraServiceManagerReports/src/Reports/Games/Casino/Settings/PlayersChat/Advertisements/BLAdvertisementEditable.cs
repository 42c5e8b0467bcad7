/*
 * Holds a mutable working copy of one advertisement for editing, built either blank for a new
 * entry or from a transport record. Clone produces a separate instance with the same values, and
 * Equals decides whether two copies differ in the fields it compares. ToString labels the entry
 * with its one-based position and its name.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    internal class BLAdvertisementEditable : ICloneable<BLAdvertisementEditable>, IEquatable<BLAdvertisementEditable>
    {
        public BLAdvertisementEditable(string face, string name)
        {
            Face = face;
            Name = name;
            // Guid stays null on this path, since only the transport and copy constructors set it.
            ShowTime = 5; //default
        }

        protected BLAdvertisementEditable(TAdvertisement transport, IServer server)
        {
            Image = transport.imageValue;
            PreviewImage = transport.previewImageValue;
            Face = transport.face;
            Name = transport.name;
            LinkUrl = transport.linkUrl;
            // Missing transport values become 0 or false through GetValueOrDefault.
            ShowTime = transport.showTime.GetValueOrDefault();
            Enabled = transport.enabled.GetValueOrDefault();
            Order = transport.order.GetValueOrDefault();
            Guid = TLConverterBase.GetBaseGUID(transport.guid);
        }

        private BLAdvertisementEditable(BLAdvertisementEditable other)
        {
            // The byte arrays are assigned, not duplicated, so the clone shares them with the
            // source; the Guid is wrapped in a new BLBaseGUID.
            Image = other.Image;
            PreviewImage = other.PreviewImage;
            Face = other.Face;
            Name = other.Name;
            LinkUrl = other.LinkUrl;
            ShowTime = other.ShowTime;
            Enabled = other.Enabled;
            Order = other.Order;
            Guid = new BLBaseGUID(other.Guid);
        }

        public byte[] Image { get; set; }

        public byte[] PreviewImage { get; set; }

        public string Face { get; private set; }

        public string Name { get; set; }

        public string LinkUrl { get; set; }

        public int ShowTime { get; set; }

        public bool Enabled { get; set; }

        public int Order { get; set; }

        public BLBaseGUID Guid { get; private set; }

        public BLAdvertisementEditable Clone()
        {
            return new BLAdvertisementEditable(this);
        }

        public bool Equals(BLAdvertisementEditable other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // A null image on either side counts as a match; otherwise the bytes go through
            // CollectionUtils.AreIdentical. Face, name, link, show time and enabled state must
            // also be equal.
            return
              (Image == null || other.Image == null || CollectionUtils.AreIdentical(Image, other.Image)) &&
              Face == other.Face &&
              Name == other.Name &&
              LinkUrl == other.LinkUrl &&
              ShowTime == other.ShowTime &&
              Enabled == other.Enabled;
        }

        public override string ToString()
        {
            // Order is zero-based, so Order 0 with Name Spring gives "1 Spring".
            return string.Join(" ", this.Order + 1, Name);
        }
    }
}
