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
        /// Copies only Weight and does not call the base, so colour settings are not copied by this
        /// override.
        /// </summary>
        public override void CopyState(AppearanceViewModel viewModel)
        {
            var sourceTag = (TagAppearanceViewModel)viewModel;
            Weight = sourceTag.Weight;
        }

    }
}
