/*
 * Maps tag appearance records between the business form, which stores the color as an HTML color
 * string, and the view model, which stores a System.Drawing.Color, for the shared tags presenter
 * base. Convert and ConvertBack copy the same four values, type, tag, color and weight, in
 * opposite directions. CreateTag builds a view model for a newly added tag from only its type and
 * text.
 */
using System.Collections.Generic;
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.TournamentStatusColoring
{
    internal class TournamentStatusColoringTagsPresenter : GameClientsTagsPresenter<TagAppearanceViewModel, BLTagAppearance>{
        public TournamentStatusColoringTagsPresenter(IGamesClientsTagsMenu menu, IReadOnlyDictionary<TagType, IReadOnlyList<string>> predefinedTags) :
            base(menu, predefinedTags){
        }
    
        protected override TagAppearanceViewModel Convert(BLTagAppearance tagAppearance){
            return new TagAppearanceViewModel{
                Type = tagAppearance.Type,
                Tag = tagAppearance.Tag,
                Color = ColorTranslator.FromHtml(tagAppearance.Color),
                Weight = tagAppearance.Weight
            };
        }

        protected override BLTagAppearance ConvertBack(TagAppearanceViewModel viewModel){
            return new BLTagAppearance(viewModel.Type){
                Tag = viewModel.Tag,
                Color = ColorTranslator.ToHtml(viewModel.Color),
                Weight = viewModel.Weight
            };
        }

        /// <summary>
        /// Only type and tag are set; color and weight stay at whatever defaults the view model
        /// has.
        /// </summary>
        protected override TagAppearanceViewModel CreateTag(TagType type, string tag){
            return new TagAppearanceViewModel{
                Type = type,
                Tag = tag
            };
        }
    }
}
