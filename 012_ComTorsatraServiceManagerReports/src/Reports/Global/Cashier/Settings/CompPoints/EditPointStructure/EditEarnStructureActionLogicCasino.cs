/*
 * Drives the casino variant of the comp-point earn-structure editor by filling the base class's
 * hooks. It builds a casino filter control, creates casino beans either empty or from a transport
 * structure, and copies games, machine name and room name between bean and control.
 * SetFilterControlDataFromStructure loads the full game list and keeps it in
 * allGameCaptionsSelector, and StoreFilterControlDataToStructure reads that field. A structure
 * must therefore be loaded into the form before it is stored.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure
{
    internal class EditEarnStructureActionLogicCasino : EditEarnStructureActionLogic
    {
        /// <summary>
        /// Built from every game name available for general wallet types. Loading and storing share
        /// it, so selections are translated against the same full list.
        /// </summary>
        private GameCaptionsSelector allGameCaptionsSelector;

        public EditEarnStructureActionLogicCasino(BLBaseGUID gameGroupType, IServer server) : base(gameGroupType, server, "Casino Games")
        {
        }

        protected override void InitControls()
        {
            CasinoFilterControl filterControl = new CasinoFilterControl();
            filterControl.SetNameMask(chars50Mask);
            filterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            form.AddFilterControl(filterControl);
            InitRangesControl("Point", "Round Bet", "Bet sum", "Point");
        }

        protected override CompPointsEarnStructureBean CreateNewStructure()
        {
            return new CompPointsEarnStructureBeanCasino(server);
        }

        protected override CompPointsEarnStructureBean CreateStructureFromTransport(TCompPointsEarnStructure structure)
        {
            return new CompPointsEarnStructureBeanCasino(server, structure);
        }

        protected override void StoreFilterControlDataToStructure(CompPointsEarnStructureBean bean)
        {
            CompPointsEarnStructureBeanCasino casinoBean = (CompPointsEarnStructureBeanCasino)bean;
            CasinoFilterControl casinoFilterControl = (CasinoFilterControl)form.FilterControl;

            var selectedGames = casinoFilterControl.GetGames();

            // The control's selected entries are translated through the selector built at load
            // time before they are written to the bean.
            casinoBean.Games = allGameCaptionsSelector.GetGameNames(null, selectedGames);
            casinoBean.MachineName = casinoFilterControl.MachineName;
            casinoBean.RoomName = casinoFilterControl.RoomName;
            
        }

        protected override void SetFilterControlDataFromStructure(CompPointsEarnStructureBean bean)
        {
            CompPointsEarnStructureBeanCasino casinoBean = (CompPointsEarnStructureBeanCasino)bean;
            CasinoFilterControl casinoFilterControl = (CasinoFilterControl)form.FilterControl;

            // Game names are fetched for the keys of the general-attribute wallet types. The
            // selector is rebuilt on every load, so it reflects the current list.
            var walletsTypes = SessionDataCache.Instance[server].GetWalletTypes(WalletAttributes.General).Keys.ToList();
            CasinoGamesService casinoGamesService = new CasinoGamesService(server);
            var allGameName = casinoGamesService.GetGameNamesList(walletsTypes);
            allGameCaptionsSelector = new GameCaptionsSelector(allGameName, server);

            // A bean whose games are null or empty, as in a newly created structure, starts with
            // every game checked. Otherwise only its own games are checked: a bean holding two
            // games shows the full list with just those two selected.
            var selectedGameNames = casinoBean.Games != null && casinoBean.Games.Any() ?
                new GameCaptionsSelector(casinoBean.Games, server).GameCaptionsList: allGameCaptionsSelector.GameCaptionsList;
            
            
            casinoFilterControl.AddGames(allGameCaptionsSelector.GameCaptionsList,selectedGameNames);
            casinoFilterControl.MachineName = casinoBean.MachineName;
            casinoFilterControl.RoomName = casinoBean.RoomName;
        }
    }
}
