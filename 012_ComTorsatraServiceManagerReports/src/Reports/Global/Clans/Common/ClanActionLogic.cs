/*
 * Opens the clan window for creating or editing a clan. Create passes a null id and Edit passes
 * the given one, and both go through Call. Call builds a grouped face selector from the session's
 * face configuration, a player finder and a clan service, all for the same server. It wraps them
 * in a ClanViewModel and shows the window.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common.View;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common
{
    class ClanActionLogic
    {
        private readonly BizLogic.IServer server;

        public ClanActionLogic(BizLogic.IServer server)
        {
            this.server = server;
        }

        public void Create()
        {
            Call(null);
        }

        public void Edit(BLBaseGUID clanId)
        {
            Call(clanId);
        }

        private void Call(BLBaseGUID clanId)
        {
            var sessionData = SessionDataCache.Instance[server];

            var groupedSingleSelectViewModel = new GroupedSingleSelectViewModel<string>();

            // Each domain key maps to a dictionary whose keys and display texts are both the face;
            // a domain with faces A and B becomes {A: A, B: B}. A face listed twice in one domain
            // makes ToDictionary throw ArgumentException.
            var groups = sessionData.FaceConfig.GroupedFacesCollection.ToDictionary
            (
                domain => domain.Key,
                domain => (IReadOnlyDictionary<string, string>)domain.Value.ToDictionary(face => face, face => face));

            groupedSingleSelectViewModel.Init(groups);

            // The finder is limited to the Player user type taken from the session constants.
            var player = new FindUserService(sessionData.Constants.UserTypes.Player, server);

            var findPlayerViewModel = new FindPlayerViewModel(
                player,
                new SessionContext(server),
                null);

            var service = new ClanService(server);

            var window = new ClanWindow(
                new ClanViewModel(
                    clanId,
                    groupedSingleSelectViewModel,
                    findPlayerViewModel,
                    service));

            window.Show();
        }
    }
}
