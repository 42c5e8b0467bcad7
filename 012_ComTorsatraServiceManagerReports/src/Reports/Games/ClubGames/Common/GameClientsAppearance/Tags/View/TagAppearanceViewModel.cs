using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.View;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags.View
{
    class TagAppearanceViewModel : ColorAppearanceViewModel
    {
        public string Weight { get; set; }

        public override bool HasIcon()
        {
            return false;
        }

        /// <summary>
        /// Copies the colour through the base class and then Weight. The source must be this same
        /// type.
        /// </summary>
        public override void CopyState(AppearanceViewModel viewModel)
        {
            base.CopyState(viewModel);
            var sourceTag = (TagAppearanceViewModel)viewModel;
            Weight = sourceTag.Weight;
        }

    }
}
