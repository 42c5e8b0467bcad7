/*
 * Holds one row of tile images per tag for a game client appearance section, with a desktop and a
 * mobile image slot in each row. When built from a transport object, the flat transport entries
 * are grouped by tag. Each entry's client type is matched by base GUID to the desktop or mobile
 * client, and its image goes into that slot. CreateTransport flattens the rows back into entries
 * through PrepareTags and fills the shared base fields through InitTransport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.HighlightWindfallTiles
{
    class BLGameClientWindfallTilesHighlighting : BLGameClientAppearanceSection, Com.Torsatra.ServiceManager.BizLogic.Interfaces.ITransportable<TGameClientTileImagesHighlighting>
    {
        /// <summary>
        /// After loading there is one row per distinct tag. SetTags replaces the whole list.
        /// </summary>
        private readonly List<TileImagesRow> tags;
        /// <summary>
        /// Supplies the desktop and mobile client GUIDs, used both when reading and when writing
        /// transport entries.
        /// </summary>
        private readonly BLGameClientAppearanceTypes clientAppearanceTypes;

        public BLGameClientWindfallTilesHighlighting(BLGameClientAppearanceTypes clientTypes)
        {
            clientAppearanceTypes = clientTypes;
            tags = new List<TileImagesRow>();
        }

        public BLGameClientWindfallTilesHighlighting(TGameClientTileImagesHighlighting transport, BLGameClientAppearanceTypes clientTypes) : base(transport)
        {
            clientAppearanceTypes = clientTypes;
            tags = new List<TileImagesRow>();
            // Runs after the list is created, because GetTags adds rows to it.
            GetTags(transport.tags);
        }

        public IReadOnlyList<TileImagesRow> Tags => tags.AsReadOnly();

        public void SetTags(IReadOnlyList<TileImagesRow> tags)
        {
            // Clearing first means repeated calls replace the rows instead of appending to them.
            this.tags.Clear();
            this.tags.AddRange(tags);
        }

        private void GetTags(TTileImageAppearance[] transport)
        {
            // A missing array leaves the section with no rows.
            if (transport == null)
                return;

            // Example: entries (tag "A", desktop image) and (tag "A", mobile image) merge into a
            // single row "A" that carries both images.
            foreach (var group in transport.GroupBy(group => group.tag))
            {
                var tileRow = new TileImagesRow(group.Key);
                
                foreach (var tag in group)
                {
                    var baseGuid = TLConverterBase.GetBaseGUID(tag.clientType);
                    // An entry whose client type matches neither client is skipped, but its row is
                    // still added. If a tag has two entries for the same client, the later one
                    // overwrites the earlier.
                    if (baseGuid.Equals(clientAppearanceTypes.DesktopClient))
                    {
                        tileRow.DesktopIconData = tag.imageData;
                    }
                    else if (baseGuid.Equals(clientAppearanceTypes.MobileClient))
                    {
                        tileRow.MobileIconData = tag.imageData;
                    }
                }
                
                tags.Add(tileRow);
            }
        }

        /// <summary>
        /// Hides the base CreateTransport to return the typed transport. Each row may expand into
        /// several entries.
        /// </summary>
        public new TGameClientTileImagesHighlighting CreateTransport()
        {
            var transport = new TGameClientTileImagesHighlighting()
            {
                tags = tags.SelectMany(tags => tags.PrepareTags(clientAppearanceTypes)).ToArray()
            };

            InitTransport(transport);

            return transport;
        }
    }
}
