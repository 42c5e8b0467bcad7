/*
 * Sets up the point structure editor for Chinese poker cash tables. The filter panel gets a table
 * name field, a min/max selector labelled by minMaxGroupName that offers the PointScores values,
 * and a ranges panel titled Rake. Each structure bean is a
 * ChinesePokerCompPointsEarnStructureBean. The filter control is loaded from and saved to that
 * bean using the seats dictionary and a games dictionary that subclasses can replace. A new
 * structure starts with every known game type and seat selected.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.Beans;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure.GUI;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.EditPointStructure
{
    class EditChinesePokerEarnStructureActionLogic : EditEarnStructureActionLogic
    {
        protected readonly string minMaxGroupName;
        /// <summary>
        /// Choices offered by the min/max control on this form; the tournament subclass offers
        /// BuyInValues instead.
        /// </summary>
        private static readonly decimal[] PointScores = { 0.01m, 0.02m, 0.04m, 0.10m, 0.20m, 0.50m, 1, 2, 4, 6, 10, 20, 30, 50, 60, 100, 200, 400, 600, 1000 };

        public EditChinesePokerEarnStructureActionLogic(BLBaseGUID gameGroupType, IServer server)
            : base(gameGroupType, server, "Chinese Poker Games")
        {
            this.minMaxGroupName = "Point Score";
        }

        /// <summary>
        /// Lets subclasses set their own window text and min/max label, such as the tournament
        /// editor's Buy-In.
        /// </summary>
        protected EditChinesePokerEarnStructureActionLogic(BLBaseGUID gameGroupType, IServer server, string formText, string minMaxGroupName)
            : base(gameGroupType, server, formText)
        {
            this.minMaxGroupName = minMaxGroupName;
        }

        protected override void InitControls()
        {
            ChinesePokerFilterControl filterControl = new ChinesePokerFilterControl();
            filterControl.SetEntityNameText("Table Name");
            filterControl.SetNameMask(chars50Mask);
            filterControl.MinMaxControl.SetGroupText(this.minMaxGroupName);
            filterControl.MinMaxControl.SetMinMaxValues(PointScores);
            filterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            form.AddFilterControl(filterControl);
            // Runs after the filter control is added. InitRangesControl adds the ranges control to
            // the form and hooks its edit button, with all four captions set to Rake.
            InitRangesControl("Rake", "Rake", "Rake", "Rake");
        }

        /// <summary>
        /// Virtual so tournament editors can supply their own game type list; both the filter
        /// control and CreateNewStructure read it.
        /// </summary>
        protected virtual IDictionary<BLBaseGUID, string> GetGamesDictionary()
        {
            return SessionDataCache.Instance[server].GamesConfig.ChinesePokerGameTypesDictionary;
        }

        private IDictionary<BLBaseGUID, string> GetSeatsDictionary()
        {
            return AllDictionaries.Instance.GetDictionary("DYID_CHINESE_POKER_TABLE_SEATS", server);
        }

        protected override void SetFilterControlDataFromStructure(CompPointsEarnStructureBean bean)
        {
            // Both creation methods below build ChinesePokerCompPointsEarnStructureBean, so the
            // cast holds for beans made by them; any other bean type would throw
            // InvalidCastException.
            ChinesePokerCompPointsEarnStructureBean chinesePokerCompPointsEarnStructureBean = (ChinesePokerCompPointsEarnStructureBean) bean;
            ChinesePokerFilterControl filterControl = (ChinesePokerFilterControl) form.FilterControl;
            filterControl.Init(GetSeatsDictionary(), GetGamesDictionary(), chinesePokerCompPointsEarnStructureBean);
        }

        protected override void StoreFilterControlDataToStructure(CompPointsEarnStructureBean bean)
        {
            ChinesePokerCompPointsEarnStructureBean chinesePokerCompPointsEarnStructureBean = (ChinesePokerCompPointsEarnStructureBean) bean;
            ((ChinesePokerFilterControl) form.FilterControl).Save(chinesePokerCompPointsEarnStructureBean);
        }

        protected override CompPointsEarnStructureBean CreateNewStructure()
        {
            // A new structure takes every key of the games and seats dictionaries, so it covers
            // all game types and seats until the user narrows them.
            return new ChinesePokerCompPointsEarnStructureBean(this.minMaxGroupName, this.server)
            {
                GameTypes = GetGamesDictionary().Keys.ToList(),
                Seats = GetSeatsDictionary().Keys.ToList()
            };
        }

        protected override CompPointsEarnStructureBean CreateStructureFromTransport(TransportLayer.TCompPointsEarnStructure structure)
        {
            return new ChinesePokerCompPointsEarnStructureBean(structure, this.minMaxGroupName);
        }
    }
}
