/*
 * Plain settable holder for an entry number, an opponents'-history flag and the hero and opponent
 * nicknames, with no logic of its own.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal class BaseDetailedHandsHistoryBean
    {
        public int Entry { get; set; }
        public bool IsOpponentsHistory { get; set; }
        public string HeroNickname { get; set; }
        public string OpponentNickname { get; set; }
    }
}
