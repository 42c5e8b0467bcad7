/*
 * Stores one tag's desktop and mobile icon bytes and turns them into two tile image appearances,
 * one per client type, both sharing the tag name. The parameterless constructor marks the row as a
 * custom tag.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.View;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags
{
    class TileImagesRow : ITagAppearance
    {
        public TileImagesRow()
        {
            Type = TagType.CustomTag;
        }

        public TileImagesRow(string tag)
        {
            Tag = tag;
        }

        public TagType Type { get; }

        public string Tag { get; set; }

        public byte[] DesktopIconData { get; set; }
        public byte[] MobileIconData { get; set; }


        /// <summary>
        /// Returns exactly two records, desktop first and mobile second. Each carries the client
        /// type's id as converted by TLConverter.PrepareGuid, and null icon data is passed on as
        /// null.
        /// </summary>
        public IEnumerable<TTileImageAppearance> PrepareTags(BLGameClientAppearanceTypes clientAppearanceTypes)
        {
            var desktopTag = new TTileImageAppearance
            {
                clientType = TLConverter.PrepareGuid(clientAppearanceTypes.DesktopClient),
                imageData = DesktopIconData,
                tag = Tag
            };

            var mobileTag = new TTileImageAppearance
            {
                clientType = TLConverter.PrepareGuid(clientAppearanceTypes.MobileClient),
                imageData = MobileIconData,
                tag = Tag
            };

            return new[] { desktopTag, mobileTag };
        }
    }
}
