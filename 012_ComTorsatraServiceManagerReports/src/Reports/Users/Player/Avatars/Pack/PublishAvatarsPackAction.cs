/*
 * Opens the publish window for the selected non-system packs. The action is enabled when at least
 * one selected pack is not a system pack. Each such report row is converted to an AvatarsPack and
 * handed to the view model, together with the system clock and a repository.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack.View;
using Com.Torsatra.ServiceManager.ReportsBase;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    public class PublishAvatarsPackAction : MultiSelectionReportAction
    {
        protected override string Permission => "Publish avatars pack";

        public override string GetCaption()
        {
            return "Publish pack";
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return selectedObjects.Cast<AvatarsPacksReport>().Any(pack => !pack.IsSystem);
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var avatarsPacks = selectedObjects.Cast<AvatarsPacksReport>()
                .Where(report => !report.IsSystem)
                .Select(report => report.Create()).ToList();
            var avatarsPackRepository = new AvatarsPackRepository(server);
            // The real system clock is passed in so the view model can compare schedules with the
            // current instant.
            var clock = SystemClock.Instance;
            var window = new PublishAvatarsPackWindow(
                new PublishAvatarsPackViewModel(avatarsPacks, clock, avatarsPackRepository));
            window.Show();
        }
    }
}
