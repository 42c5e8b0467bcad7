using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category
{
    /// <summary>
    /// Data loaded with the category blocks and shared by every block editor.
    /// </summary>
    internal class QuickSeatBlocksData
    {
        public DictionaryServiceResult<BLAccessRuleItem> PlayerAccessRules { get; set; }

        public ListCallResult<string> Tags { get; set; }

        public InternalLinksData InternalLinksData { get; set; }
    }
}
