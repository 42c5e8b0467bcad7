/*
 * Bundle of lookup data for the Chinese poker game parameters editor. It holds display-name
 * dictionaries for royalty and fantasy choices, the known scoring, royalty and fantasy GUID sets,
 * and two availability flags that the view model copies on load.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common
{
    internal class ChinesePokerGameParametersBean
    {
        public IDictionary<BLBaseGUID, string> RoyaltyTypesDictionary { get; set; }
        public IDictionary<BLBaseGUID, string> FantasyTypesDictionary { get; set; }
        public BLOfcScoringTypes ScoringTypes { get; set; }
        public BLOfcRoyaltyTypes RoyaltyTypes { get; set; }
        public BLOfcFantasyTypes FantasyTypes { get; set; }
        public bool ScoringAvailable { get; set; }
        public bool RoyaltiesAvailable { get; set; }
    }
}
