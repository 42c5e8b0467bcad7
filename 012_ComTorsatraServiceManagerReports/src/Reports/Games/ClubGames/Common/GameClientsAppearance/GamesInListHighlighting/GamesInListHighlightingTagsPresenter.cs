/*
 * Maps between tag appearance rows, which keep colors as HTML strings, and editable view models,
 * which keep them as Color values. It also builds blank view models for newly added tags. All
 * three methods override hooks declared by the generic base presenter, which is built from the
 * menu and the predefined tags per tag type.
 */
using System.Collections.Generic;
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.GamesInListHighlighting;

class GamesInListHighlightingTagsPresenter :
    GameClientsTagsPresenter<ClientsTagAppearanceRowViewModel, ClientsTagAppearanceRow>
{
    public GamesInListHighlightingTagsPresenter(IGamesClientsTagsMenu menu, IReadOnlyDictionary<TagType, IReadOnlyList<string>> predefinedTags) : base(menu, predefinedTags)
    {
    }

    /// <summary>
    /// Each stored color string is parsed with ColorTranslator.FromHtml, so a value such as
    /// "#FF0000" becomes a red Color. Weights and icon data are copied unchanged.
    /// </summary>
    protected override ClientsTagAppearanceRowViewModel Convert(ClientsTagAppearanceRow tagAppearance) => new()
    {
        Type = tagAppearance.Type,
        Tag = tagAppearance.Tag,
        DesktopColor = ColorTranslator.FromHtml(tagAppearance.DesktopColor),
        DesktopWeight = tagAppearance.DesktopWeight,
        DesktopBackgroundColor = ColorTranslator.FromHtml(tagAppearance.DesktopBackgroundColor),
        MobileColor = ColorTranslator.FromHtml(tagAppearance.MobileColor),
        DesktopIconData = tagAppearance.DesktopIconData,
        MobileWeight = tagAppearance.MobileWeight,
        MobileBackgroundColor = ColorTranslator.FromHtml(tagAppearance.MobileBackgroundColor),
        MobileIconData = tagAppearance.MobileIconData
    };

    /// <summary>
    /// Inverse of Convert: every Color is written back as HTML text by ColorTranslator.ToHtml. The
    /// tag type is passed through the row constructor instead of the initializer.
    /// </summary>
    protected override ClientsTagAppearanceRow ConvertBack(ClientsTagAppearanceRowViewModel viewModel) => new(viewModel.Type)
        {
            Tag = viewModel.Tag,
            DesktopColor = ColorTranslator.ToHtml(viewModel.DesktopColor),
            DesktopWeight = viewModel.DesktopWeight,
            DesktopBackgroundColor = ColorTranslator.ToHtml(viewModel.DesktopBackgroundColor),
            MobileColor = ColorTranslator.ToHtml(viewModel.MobileColor),
            DesktopIconData = viewModel.DesktopIconData,
            MobileWeight = viewModel.MobileWeight,
            MobileBackgroundColor = ColorTranslator.ToHtml(viewModel.MobileBackgroundColor),
            MobileIconData = viewModel.MobileIconData
        };

    /// <summary>
    /// A new tag gets only its type and text. Colors, weights and icon data stay at the view
    /// model's defaults until the user edits them.
    /// </summary>
    protected override ClientsTagAppearanceRowViewModel CreateTag(TagType type, string tag) => new()
    {
        Type = type,
        Tag = tag
    };
}
