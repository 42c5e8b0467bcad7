/*
 * Base view models for a tag's appearance: each carries a tag type and tag text, and the color
 * variant adds a Color. CopyState in the color variant copies only the color, leaving Type and Tag
 * as they were.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.View
{
    internal abstract class AppearanceViewModel : ICopyState<AppearanceViewModel>
    {
        public abstract bool HasIcon();
        public TagType Type { get; set; }
        public string Tag { get; set; }

        public abstract void CopyState(AppearanceViewModel obj);

        protected AppearanceViewModel(){}
    }

    internal abstract class ColorAppearanceViewModel : AppearanceViewModel{
        public Color Color { get; set; }

        public override void CopyState(AppearanceViewModel viewModel){
            // The cast throws InvalidCastException if the argument is not a
            // ColorAppearanceViewModel, and a null argument fails on the next line.
            var colorAppearanceViewModel = (ColorAppearanceViewModel)viewModel;

            Color = colorAppearanceViewModel.Color;
        }

        protected ColorAppearanceViewModel(){}
    }
}
