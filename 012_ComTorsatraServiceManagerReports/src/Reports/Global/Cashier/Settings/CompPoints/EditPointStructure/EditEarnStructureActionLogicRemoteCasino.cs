/*
 * Handles the remote casino variant of the earn-structure editor. It adds a remote filter control
 * with point-based range labels, creates remote casino beans new or from a transport structure,
 * and moves the selected game ids between bean and control. No lookup is done here, because the
 * bean supplies both its game list and the selected ids.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure
{
    internal class EditEarnStructureActionLogicRemoteCasino : EditEarnStructureActionLogic
    {
        public EditEarnStructureActionLogicRemoteCasino(BLBaseGUID gameGroupType, IServer server) : base(
            gameGroupType, server, "Remote Casino Games")
        {
        }

        protected override void InitControls()
        {
            RemoteFilterControl filterControl = new RemoteFilterControl();
            filterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            form.AddFilterControl(filterControl);

            InitRangesControl("Point", "Round Bet", "Bet sum", "Point");
        }

        protected override CompPointsEarnStructureBean CreateNewStructure()
        {
            return new CompPointsEarnStructureBeanRemoteCasino(server);
        }

        protected override CompPointsEarnStructureBean CreateStructureFromTransport(TCompPointsEarnStructure structure)
        {
            return new CompPointsEarnStructureBeanRemoteCasino(server, structure);
        }

        protected override void StoreFilterControlDataToStructure(CompPointsEarnStructureBean bean)
        {
            CompPointsEarnStructureBeanRemoteCasino remoteCasinoBean = (CompPointsEarnStructureBeanRemoteCasino)bean;
            RemoteFilterControl remoteFilterControl = (RemoteFilterControl)form.FilterControl;

            // Only the game ids are written back, and the bean's game list is left as loaded.
            remoteCasinoBean.GameIds = remoteFilterControl.Games;
        }

        protected override void SetFilterControlDataFromStructure(CompPointsEarnStructureBean bean)
        {
            // The control receives the games and which of them are selected in one call.
            CompPointsEarnStructureBeanRemoteCasino remoteCasinoBean = (CompPointsEarnStructureBeanRemoteCasino)bean;

            ((RemoteFilterControl)form.FilterControl).SetGames(remoteCasinoBean.Games, remoteCasinoBean.GameIds);
        }
    }
}
