/*
 * An immutable record of the contest currently running under a setting, created by
 * CurrentContestTransportConverter. ContestSettingsReport shows its Name, and Id is assigned to
 * the property inherited from Entity.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal class CurrentContest : Entity
    {
        public CurrentContest(BLBaseGUID id, DateTime finishDate, string name, ContestStatus status)
        {
            Id = id;
            FinishDate = finishDate;
            Name = name;
            Status = status;
        }

        public DateTime FinishDate { get; }

        public string Name { get; }

        public ContestStatus Status { get; }
    }
}
