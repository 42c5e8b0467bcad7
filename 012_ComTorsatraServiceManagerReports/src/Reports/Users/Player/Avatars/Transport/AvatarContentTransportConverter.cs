/*
 * Converts avatar content between transport objects and business objects in both directions, as
 * extension methods on arrays and sequences.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Transport
{
    using System.Collections.Generic;
    using System.Linq;
    using Common;

    public static class AvatarContentTransportConverter
    {
        public static IReadOnlyList<AvatarContent> CreateList(this TAvatarContent[] avatars)
        {
            // A null transport array yields an empty list, so this method never returns null.
            if (avatars != null)
            {
                return avatars.Select(Create).ToList();
            }

            return new List<AvatarContent>();
        }

        private static AvatarContent Create(TAvatarContent transport)
        {
            return new AvatarContent(TLConverterBase.GetBaseGUID(transport.guid), transport.image);
        }

        public static TAvatarContent[] ConvertToTransport(this IEnumerable<AvatarContent> avatars)
        {
            return avatars.Select(ConvertToTransport).ToArray();
        }

        private static TAvatarContent ConvertToTransport(this AvatarContent avatar)
        {
            var transport = new TAvatarContent { guid = TLConverter.PrepareGuid(avatar.Id) };
            // Image bytes are sent only for a new avatar (no Id) or when the image was replaced.
            // Otherwise only the guid goes out and the transport image stays unset.
            if (avatar.ImageReplaced || avatar.Id == null)
            {
                transport.image = avatar.Image;
            }

            return transport;
        }
    }
}
