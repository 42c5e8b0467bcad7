/*
 * Holds one player's side of an opponent-tournament record: money figures, finishing places, IP
 * entries, public player info, and text summaries of clients, operating systems and statuses.
 * OpponentTournamentReport builds one for the hero and one for the opponent through
 * OpponentTournamentPlayerTransportConverter. It then copies these values into its own columns,
 * joining Places with commas and Ips one per line.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
    class OpponentTournamentPlayer : Entity
    {
        #region Properties
        public string Clients
        {
            get;
            set;
        }

        public Money Contribution
        {
            get;
            set;
        }

        public Money Fee
        {
            get;
            set;
        }

        public IReadOnlyList<OpponentIp> Ips
        {
            get;
            set;
        }

        public Money Net
        {
            get;
            set;
        }

        public string OperatingSystems
        {
            get;
            set;
        }

        public IReadOnlyList<int> Places
        {
            get;
            set;
        }

        public BLPublicPlayerInfo Info
        {
            get;
            set;
        }

        public Money Prize
        {
            get;
            set;
        }

        public string Statuses
        {
            get;
            set;
        }

        #endregion
    }
}
