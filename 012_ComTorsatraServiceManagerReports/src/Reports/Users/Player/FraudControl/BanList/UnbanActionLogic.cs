/*
 * Opens the ban window for an unban. The constructor copies the selection into a list and creates
 * a BanUnbanService from the server. Call maps every row to action data, takes the first row's ban
 * info, and lets the subclass choose the view model that the window shows.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    internal abstract class UnbanActionLogic
    {
        private readonly BanUnbanService service;
        /// <summary>
        /// Snapshot of the selection taken once in the constructor, so Call sees the rows as they
        /// were then.
        /// </summary>
        private readonly List<IDataForBunUnbanAction> sessions;

        protected UnbanActionLogic(IEnumerable<IDataForBunUnbanAction> selectedObjects, IServer server)
        {
            service = new BanUnbanService(server);
            sessions = selectedObjects.ToList();
        }

        /// <summary>
        /// Subclasses choose the view model type; they receive the mapped rows, the shared service
        /// and the first row's ban info.
        /// </summary>
        protected abstract BaseBanViewModel GetViewModel(List<DataForBanUnbanAction> sessions, BanUnbanService service, BLBanInfo banInfo);

        public void Call()
        {
            // No filtering or grouping is done here: each selected row, duplicates included,
            // becomes one entry, and IsStarted is carried over as well.
            var data = sessions
                .Select(session => new DataForBanUnbanAction
                {
                    IsStarted = session.IsStarted,
                    EntityId = session.BanInfo.Id,
                    PlayerId = session.PlayerId,
                    EnvironmentName = session.EnvironmentName,
                    PlayerLogin = session.PlayerLogin
                })
                .ToList();

            // First throws InvalidOperationException if the selection was empty.
            var banInfo = sessions.First().BanInfo;

            BanWindow window = new BanWindow(GetViewModel(data, service, banInfo));
            window.Show();
        }
    }
}
