/*
 * Wraps an opponent's BLPublicPlayerInfo and adds settable properties for country id, group names,
 * registration date, a trusted flag and player attributes. Only Public is set by the constructor.
 * The other properties keep their defaults until assigned: null for the lists and id,
 * DateTime.MinValue and false.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
    internal class OpponentPlayerInfo
    {
        public OpponentPlayerInfo(BLPublicPlayerInfo playerInfo)
        {
            Public = playerInfo;
        }

        public BLPublicPlayerInfo Public { get; }
        public BLBaseGUID CountryId { get; set; }
        public IReadOnlyList<BLPlayerGroupName> GroupNames { get; set; }
        public DateTime RegistrationDate { get; set; }
        public bool Trusted { get; set; }
        public IReadOnlyList<PlayerAttribute> Attributes { get; set; }
    }
}
