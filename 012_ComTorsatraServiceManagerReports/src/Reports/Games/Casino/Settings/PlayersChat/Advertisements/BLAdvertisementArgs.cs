/*
 * Builds the outgoing transport for one advertisement by comparing the edited copy with the one
 * first loaded. The constructor keeps a field only when it differs from the initial copy, or keeps
 * every field when there is no initial copy, and counts how many it kept; unchanged fields stay
 * null. ConverToTransport then either sends the kept fields or sends nothing but the notChanged
 * flag.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements
{
    internal class BLAdvertisementArgs : BLBaseLogicTransportable<TAdvertisement>
    {
        private readonly byte[] image;
        private readonly byte[] previewImage;
        private readonly string face;
        private readonly string name;
        private readonly string linkUrl;
        private readonly int? showTime;
        private readonly bool? enabled;
        private readonly int? order;
        private readonly bool changed;

        public BLAdvertisementArgs(BLAdvertisementEditable advertisement,
                                   BLAdvertisementEditable initialAdvertisement)
                : base(advertisement.Guid)
        {
            int changesCount = 0;

            // Face is always copied and is not counted as a change.
            face = advertisement.Face;
            if (initialAdvertisement == null || advertisement.Name != initialAdvertisement.Name)
            {
                name = advertisement.Name;
                ++changesCount;
            }
            // The image arrays go through CollectionUtils.AreIdenticalWithNullCheck instead of the
            // != used for the other fields.
            if (initialAdvertisement == null || !CollectionUtils.AreIdenticalWithNullCheck(advertisement.Image, initialAdvertisement.Image))
            {
                image = advertisement.Image;
                ++changesCount;
            }
            if (initialAdvertisement == null || !CollectionUtils.AreIdenticalWithNullCheck(advertisement.PreviewImage, initialAdvertisement.PreviewImage))
            {
                previewImage = advertisement.PreviewImage;
                ++changesCount;
            }
            if (initialAdvertisement == null || advertisement.LinkUrl != initialAdvertisement.LinkUrl)
            {
                linkUrl = advertisement.LinkUrl;
                ++changesCount;
            }
            // Example: ShowTime 5 in both copies leaves showTime null; changing it to 10 stores 10
            // and raises changesCount by one.
            if (initialAdvertisement == null || advertisement.ShowTime != initialAdvertisement.ShowTime)
            {
                showTime = advertisement.ShowTime;
                ++changesCount;
            }
            if (initialAdvertisement == null || advertisement.Enabled != initialAdvertisement.Enabled)
            {
                enabled = advertisement.Enabled;
                ++changesCount;
            }
            if (initialAdvertisement == null || advertisement.Order != initialAdvertisement.Order)
            {
                order = advertisement.Order;
                ++changesCount;
            }

            // One kept field is enough; for example, a new name alone gives changesCount 1 and
            // changed true.
            changed = changesCount > 0;
        }

        protected override TAdvertisement ConverToTransport()
        {
            var advertisement = new TAdvertisement();
            // Fields not kept by the constructor go out as null alongside the changed ones, with
            // notChanged false.
            if (changed)
            {
                advertisement.face = face;
                advertisement.name = name;
                advertisement.linkUrl = linkUrl;
                advertisement.imageValue = image;
                advertisement.previewImageValue = previewImage;
                advertisement.showTime = showTime;
                advertisement.enabled = enabled;
                advertisement.order = order;
                advertisement.notChanged = false;
            }
            else
            {
                // Nothing else is set on this branch, not even face, so the record carries only
                // the notChanged flag.
                advertisement.notChanged = true;
            }
            return advertisement;
        }
    }
}
