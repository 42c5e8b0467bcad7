/*
 * A read-only record for one line of a player tooltip: its type, time, player name and ban length,
 * plus a sorted copy of the software names for third-party software entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
    class PlayerTooltipItemViewModel : BaseViewModel
    {
        public static PlayerTooltipItemViewModel CreateThirdPartySoft(string player, IEnumerable<string> soft)
        {
            // Uses DateTime.MinValue and zero because software entries carry no time or ban
            // length.
            return new PlayerTooltipItemViewModel(PlayerTooltipItemType.ThirdPartySoft, DateTime.MinValue, player, 0, soft);
        }

        public PlayerTooltipItemViewModel(PlayerTooltipItemType type, DateTime time, string player, int banMinutes)
        {
            Type = type;
            Time = time;
            Player = player;
            BanMinutes = banMinutes;
        }

        private PlayerTooltipItemViewModel(PlayerTooltipItemType type, DateTime time, string player, int banMinutes,
            IEnumerable<string> thirdPartySofts)
            : this(type, time, player, banMinutes)
        {
            // The names are sorted with the default string comparer into a new list. A null
            // sequence stays null, as it does for the public constructor.
            this.ThirdPartySofts = thirdPartySofts?.OrderBy(x => x).ToList();
        }

        public PlayerTooltipItemType Type { get; }
        public DateTime Time { get; }
        public string Player { get; }
        public int BanMinutes { get; }
        public IReadOnlyCollection<string> ThirdPartySofts { get; }
    }
}
