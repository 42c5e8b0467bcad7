/*
 * Converts between the stored TileImagesRow rows and the grid's view models for the windfall tiles
 * editor. It plugs into the generic GameClientsTagsPresenter base through three overrides.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.HighlightWindfallTiles
{
    /// <summary>
    /// Maps the stored tile rows to view models and back; both keep the desktop and mobile images
    /// as they are.
    /// </summary>
    internal class HighlightWindfallTilesTagsPresenter : GameClientsTagsPresenter<WindfallTileAppearanceViewModel, TileImagesRow>
    {
        public HighlightWindfallTilesTagsPresenter(IGamesClientsTagsMenu menu, IReadOnlyDictionary<TagType, IReadOnlyList<string>> predefinedTags)
            : base(menu, predefinedTags)
        {
        }

        /// <summary>
        /// Every stored row comes back as a custom tag, because the row itself carries no type;
        /// both images are passed on as they are.
        /// </summary>
        protected override WindfallTileAppearanceViewModel Convert(TileImagesRow tagAppearance) => new WindfallTileAppearanceViewModel
        {
            Type = TagType.CustomTag,
            Tag = tagAppearance.Tag,
            DesktopIconData = tagAppearance.DesktopIconData,
            MobileIconData = tagAppearance.MobileIconData
        };

        /// <summary>
        /// Only the tag and the two images are kept, and the view model's Type is dropped.
        /// </summary>
        protected override TileImagesRow ConvertBack(WindfallTileAppearanceViewModel viewModel) => new TileImagesRow(viewModel.Tag)
        {
            DesktopIconData = viewModel.DesktopIconData,
            MobileIconData = viewModel.MobileIconData
        };

        /// <summary>
        /// A new row starts without images: both stay unset until an image is loaded or pasted.
        /// </summary>
        protected override WindfallTileAppearanceViewModel CreateTag(TagType type, string tag) => new WindfallTileAppearanceViewModel
        {
            Type = type,
            Tag = tag
        };
    }
}
