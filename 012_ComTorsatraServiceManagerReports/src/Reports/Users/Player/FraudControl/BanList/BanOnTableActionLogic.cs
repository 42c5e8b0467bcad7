/*
 * Opens the ban window for selected sessions, either at a table or in a tournament. BanActionLogic
 * copies the selected objects into a list when it is constructed and creates a BanUnbanService on
 * the given server. Call then turns each copied object into a DataForBanUnbanAction, asks the
 * subclass for its view model, sets the kick flag and shows a BanWindow. The two subclasses differ
 * only in which view model they create.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    internal abstract class BanActionLogic
    {
        private readonly BanUnbanService service;
        private readonly List<IDataForBunUnbanAction> sessions;

        protected abstract BaseBanViewModel GetViewModel(List<DataForBanUnbanAction> sessions, BanUnbanService service);

        protected BanActionLogic(IEnumerable<IDataForBunUnbanAction> selectedObjects, IServer server)
        {
            service = new BanUnbanService(server);
            // ToList takes a snapshot here, so later changes to the source sequence do not affect
            // Call.
            sessions = selectedObjects.ToList();
        }

        public void Call(bool isKick = false)
        {
            // Each Call builds new DataForBanUnbanAction objects, so repeated calls do not share
            // them with a window opened earlier.
            var dataList = sessions.Select(session => new DataForBanUnbanAction()
            {
                IsStarted = session.IsStarted,
                EntityId = session.EntityId,
                PlayerId = session.PlayerId,
                EnvironmentName = session.EnvironmentName,
                PlayerLogin = session.PlayerLogin
            }).ToList();

            var banViewModel = GetViewModel(dataList, service);
            banViewModel.IsKick = isKick;

            BanWindow banForm = new BanWindow(banViewModel);
            banForm.Show();
        }
    }

    internal class BanOnTableActionLogic : BanActionLogic
    {
        public BanOnTableActionLogic(IEnumerable<IDataForBunUnbanAction> selectedObjects, IServer server)
            : base(selectedObjects, server)
        {
        }

        protected override BaseBanViewModel GetViewModel(List<DataForBanUnbanAction> sessions, BanUnbanService service)
        {
            return new BanViewModel(service, sessions, null);
        }
    }

    internal class BanInTournamentActionLogic : BanActionLogic
    {
        public BanInTournamentActionLogic(IEnumerable<IDataForBunUnbanAction> selectedObjects, IServer server)
            : base(selectedObjects, server)
        {
        }

        protected override BaseBanViewModel GetViewModel(List<DataForBanUnbanAction> sessions, BanUnbanService service)
        {
            // The started flag is true if at least one selected session has IsStarted set; an
            // empty selection gives false.
            return new BanInTournamentViewModel(service, sessions, sessions.Any(s => s.IsStarted), null);
        }
    }
}
