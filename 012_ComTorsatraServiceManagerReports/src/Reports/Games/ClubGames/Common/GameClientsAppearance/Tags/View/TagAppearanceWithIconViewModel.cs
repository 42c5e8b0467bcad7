/*
 * Adds one icon's bytes to the colour appearance of a tag row; HasIcon is true while those bytes
 * are non-null.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.View;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags.View
{
    class TagAppearanceWithIconViewModel : ColorAppearanceViewModel
    {
        public byte[] IconData { get; set; }

        public override bool HasIcon()
        {
            return IconData != null;
        }

        /// <summary>
        /// Copies the colour through the base class and then the icon; the source must be this same
        /// type.
        /// </summary>
        public override void CopyState(AppearanceViewModel viewModel)
        {
            base.CopyState(viewModel);
            var sourceTag = (TagAppearanceWithIconViewModel)viewModel;
            IconData = sourceTag.IconData;
        }
    }
}
