/*
 * Supplies the poker variant of the earn-structure editor: a poker filter control with table name,
 * game types, limits, seats and a stake range, plus creation and two-way copying of poker beans.
 * The game and seat lists come from virtual lookups, so derived editors can swap them while
 * reusing the same load and store steps. The stake range label comes from minMaxGroupName. Loading
 * fills the control from the lookup dictionaries and marks the bean's keys, and storing reads the
 * control's selections back into the same bean fields.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure
{
    internal class EditEarnStructureActionLogicPoker : EditEarnStructureActionLogic
    {
        /// <summary>
        /// Caption for the stake range box, also passed to every bean this class creates. It is
        /// "Big Blind" unless a derived editor supplies another, as the tournament editor does with
        /// "Buy-In".
        /// </summary>
        protected readonly string minMaxGroupName;

        public EditEarnStructureActionLogicPoker(BLBaseGUID gameGroupType, IServer server) : base(gameGroupType, server,
            "Poker Games")
        {
            minMaxGroupName = "Big Blind";
        }

        /// <summary>
        /// Lets derived editors change both the form caption and the range label without repeating
        /// the poker logic.
        /// </summary>
        protected EditEarnStructureActionLogicPoker(BLBaseGUID gameGroupType, IServer server, string formText,
            string minMaxGroupName) : base(gameGroupType, server, formText)
        {
            this.minMaxGroupName = minMaxGroupName;
        }

        protected override void InitControls()
        {
            PokerFilterControl pokerFilterControl = new PokerFilterControl();
            pokerFilterControl.SetEntityNameText("Table Name");
            pokerFilterControl.SetNameMask(chars50Mask);
            pokerFilterControl.MinMaxControl.SetGroupText(minMaxGroupName);
            pokerFilterControl.MinMaxControl.SetMinMaxValues(BigBlindValues, 0);
            pokerFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;

            form.AddFilterControl(pokerFilterControl);

            InitRangesControl("Rake", "Rake", "Rake", "Rake");
        }

        protected override CompPointsEarnStructureBean CreateNewStructure()
        {
            // A fresh structure starts with every key of each lookup selected, so all game types,
            // limits and seats apply until the user narrows them. The overridable lookups decide
            // which keys those are.
            return new CompPointsEarnStructureBeanPoker(minMaxGroupName,
                SessionDataCache.Instance[server].Constants.CompPointsStructureTypes.PokerRake)
            {
                PokerGameTypes = GetPokerTypesDictionary().Keys.ToList(),
                GameTypes = GetGamesDictionary().Keys.ToList(),
                Seats = GetSeatsDictionary().Keys.ToList()
            };
        }

        protected override CompPointsEarnStructureBean CreateStructureFromTransport(TCompPointsEarnStructure structure)
        {
            return new CompPointsEarnStructureBeanPoker(structure, minMaxGroupName);
        }

        protected virtual IDictionary<BLBaseGUID, string> GetGamesDictionary()
        {
            return SessionDataCache.Instance[server].GamesConfig.PokerGameTypesDictionary;
        }

        /// <summary>
        /// Private, so the limits list is the same for every derived editor.
        /// </summary>
        private IDictionary<BLBaseGUID, string> GetPokerTypesDictionary()
        {
            return AllDictionaries.Instance.GetDictionary("DYID_POKER_GAME_TYPE", server);
        }

        protected virtual IDictionary<BLBaseGUID, string> GetSeatsDictionary()
        {
            return AllDictionaries.Instance.GetDictionary("DYID_POKER_TABLE_SEATS", server);
        }

        protected override void StoreFilterControlDataToStructure(CompPointsEarnStructureBean bean)
        {
            CompPointsEarnStructureBeanPoker pokerBean = (CompPointsEarnStructureBeanPoker)bean;
            PokerFilterControl pokerFilterControl = (PokerFilterControl)form.FilterControl;

            pokerBean.GameTypes = pokerFilterControl.GetGames();
            pokerBean.PokerGameTypes = pokerFilterControl.GetLimits();
            pokerBean.Seats = pokerFilterControl.GetSeats();
            pokerBean.NameCondition = pokerFilterControl.EntityName;
            pokerBean.FromStake = pokerFilterControl.MinMaxControl.MinValue;
            pokerBean.ToStake = pokerFilterControl.MinMaxControl.MaxValue;
        }

        protected override void SetFilterControlDataFromStructure(CompPointsEarnStructureBean bean)
        {
            CompPointsEarnStructureBeanPoker pokerBean = (CompPointsEarnStructureBeanPoker)bean;
            PokerFilterControl pokerFilterControl = (PokerFilterControl)form.FilterControl;

            // Each list is filled from the same lookup used when a new structure is created, so
            // keys stored in the bean line up with the entries offered.
            pokerFilterControl.AddGames(GetGamesDictionary(), pokerBean.GameTypes);
            pokerFilterControl.AddLimits(GetPokerTypesDictionary(), pokerBean.PokerGameTypes);
            pokerFilterControl.AddSeats(GetSeatsDictionary(), pokerBean.Seats);
            pokerFilterControl.EntityName = pokerBean.NameCondition;
            pokerFilterControl.MinMaxControl.MinValue = pokerBean.FromStake;
            pokerFilterControl.MinMaxControl.MaxValue = pokerBean.ToStake;
        }
    }
}
