/*
 * Supplies the rummy variant of the earn-structure editor: a rummy filter control with table name,
 * game types, seats and a stake range, plus creation and copying of rummy beans. Loading builds
 * gameTypeItems from the session cache's rummy game types and hands it to the control. Storing
 * asks the control to update that same object and then reads its selected keys. Because
 * gameTypeItems is only assigned while loading, a structure has to be loaded into the form before
 * it is stored.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure
{
    internal class EditEarnStructureActionLogicRummy : EditEarnStructureActionLogic
    {
        protected readonly string minMaxGroupName;        
        /// <summary>
        /// Holds the game type entries with their checked state. The control reads from it on load
        /// and writes into it on store, so both steps share one object.
        /// </summary>
        private CheckedComboDictionaryItems<BLBaseGUID> gameTypeItems;

        public EditEarnStructureActionLogicRummy(BLBaseGUID gameGroupType, IServer server) : base(gameGroupType, server,
            "Rummy Games")
        {
            minMaxGroupName = "Big Blind";
        }

        protected EditEarnStructureActionLogicRummy(BLBaseGUID gameGroupType, IServer server, string formText,
            string minMaxGroupName) : base(gameGroupType, server, formText)
        {
            this.minMaxGroupName = minMaxGroupName;
        }

        protected override void InitControls()
        {
            RummyFilterControl rummyFilterControl = new RummyFilterControl();
            rummyFilterControl.SetEntityNameText("Table Name");
            rummyFilterControl.SetNameMask(chars50Mask);
            rummyFilterControl.MinMaxControl.SetGroupText(minMaxGroupName);
            rummyFilterControl.MinMaxControl.SetMinMaxValues(BigBlindValues, 0);
            rummyFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;

            form.AddFilterControl(rummyFilterControl);

            InitRangesControl("Rake", "Rake", "Rake", "Rake");
        }

        protected override CompPointsEarnStructureBean CreateNewStructure()
        {
            return new CompPointsEarnStructureBeanRummy(server, minMaxGroupName);
        }

        protected override CompPointsEarnStructureBean CreateStructureFromTransport(TCompPointsEarnStructure structure)
        {
            return new CompPointsEarnStructureBeanRummy(server, structure, minMaxGroupName);
        }

        protected override void StoreFilterControlDataToStructure(CompPointsEarnStructureBean bean)
        {
            CompPointsEarnStructureBeanRummy rummyBean = (CompPointsEarnStructureBeanRummy)bean;
            RummyFilterControl rummyFilterControl = (RummyFilterControl)form.FilterControl;

            // The control updates the shared items in place, and the checked keys become the
            // bean's game types.
            rummyFilterControl.GetGames(gameTypeItems);
            rummyBean.GameTypes = gameTypeItems.SelectedKeys;
            // Seats are handed over as the bean's own Seats object rather than assigned from a
            // return value.
            rummyFilterControl.GetSeats(rummyBean.Seats);
            rummyBean.NameCondition = rummyFilterControl.EntityName;
            rummyBean.FromStake = rummyFilterControl.MinMaxControl.MinValue;
            rummyBean.ToStake = rummyFilterControl.MinMaxControl.MaxValue;
        }

        protected override void SetFilterControlDataFromStructure(CompPointsEarnStructureBean bean)
        {
            CompPointsEarnStructureBeanRummy rummyBean = (CompPointsEarnStructureBeanRummy)bean;
            RummyFilterControl rummyFilterControl = (RummyFilterControl)form.FilterControl;        

            var gameTypeDictionary = SessionDataCache.Instance[server].GamesConfig.RummyGameTypesDictionary;

            // An empty or null list of game types, as in a newly created bean, shows every type
            // checked. Otherwise only the bean's types are checked: one stored type gives the full
            // list with that single entry ticked.
            gameTypeItems = rummyBean.GameTypes != null && rummyBean.GameTypes.Any() ? 
            new CheckedComboDictionaryItems<BLBaseGUID>(gameTypeDictionary, rummyBean.GameTypes) :
            new CheckedComboDictionaryItems<BLBaseGUID>(gameTypeDictionary, true);            
            rummyFilterControl.AddGames(gameTypeItems);

           rummyFilterControl.AddSeats(rummyBean.Seats);
            rummyFilterControl.EntityName = rummyBean.NameCondition;
            rummyFilterControl.MinMaxControl.MinValue = rummyBean.FromStake;
            rummyFilterControl.MinMaxControl.MaxValue = rummyBean.ToStake;
        }
    }
}
