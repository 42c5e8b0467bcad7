/*
 * Carries the full image bytes and preview image bytes of one advertisement, together with its
 * Guid, read once from a transport record. The arrays are held by reference and exposed through
 * getters only.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    internal class BLAdvertisementImages
    {
        private readonly byte[] image;
        private readonly byte[] previewImage;
        private readonly BLBaseGUID guid;

        protected BLAdvertisementImages(TAdvertisement transport, IServer server)
        {
            image = transport.imageValue;
            previewImage = transport.previewImageValue;
            // The transport guid is converted with TLConverterBase.GetBaseGUID.
            guid = TLConverterBase.GetBaseGUID(transport.guid);
        }

        public byte[] Image
        {
            get { return image; }
        }

        public byte[] PreviewImage
        {
            get { return previewImage; }
        }

        public BLBaseGUID Guid
        {
            get { return this.guid; }
        }
    }
}
