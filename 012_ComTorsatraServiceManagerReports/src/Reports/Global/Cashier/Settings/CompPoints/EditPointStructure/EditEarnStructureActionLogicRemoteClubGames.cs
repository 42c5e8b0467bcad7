/*
 * Handles the remote club games variant of the earn-structure editor, built like the remote casino
 * one but with rake range labels and its own bean type. The filter control only lists games, so
 * the only filter state moved between bean and control is the set of selected game ids.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure
{
    internal class EditEarnStructureActionLogicRemoteClubGames : EditEarnStructureActionLogic
    {
        public EditEarnStructureActionLogicRemoteClubGames(BLBaseGUID gameGroupType, IServer server) : base(gameGroupType, server,
            "Remote Club Games")
        {
        }

        protected override void InitControls()
        {
            RemoteFilterControl filterControl = new RemoteFilterControl();
            filterControl.Dock = System.Windows.Forms.DockStyle.Fill;

            form.AddFilterControl(filterControl);

            InitRangesControl("Rake", "Rake", "Rake", "Rake");

        }

        protected override CompPointsEarnStructureBean CreateNewStructure()
        {
            return new CompPointsEarnStructureBeanRemoteClubGames(server);
        }

        protected override CompPointsEarnStructureBean CreateStructureFromTransport(TCompPointsEarnStructure structure)
        {
            return new CompPointsEarnStructureBeanRemoteClubGames(server, structure);
        }

        protected override void StoreFilterControlDataToStructure(CompPointsEarnStructureBean bean)
        {
            CompPointsEarnStructureBeanRemoteClubGames remoteCasinoBean = (CompPointsEarnStructureBeanRemoteClubGames)bean;
            RemoteFilterControl remoteFilterControl = (RemoteFilterControl)form.FilterControl;

            // Storing writes only the selected ids; the bean's game list stays what
            // SetFilterControlDataFromStructure showed.
            remoteCasinoBean.GameIds = remoteFilterControl.Games;
        }

        protected override void SetFilterControlDataFromStructure(CompPointsEarnStructureBean bean)
        {
            // Both the list of games and the selected ids come from the bean, so no server lookup
            // is needed while loading.
            CompPointsEarnStructureBeanRemoteClubGames remoteCasinoBean = (CompPointsEarnStructureBeanRemoteClubGames)bean;

            ((RemoteFilterControl)form.FilterControl).SetGames(remoteCasinoBean.Games, remoteCasinoBean.GameIds);
        }
    }
}
