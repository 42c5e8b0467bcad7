/*
 * Builds the detail view of a rummy hand from its transport. Each player summary and each round is
 * converted into its business object, and the lists are exposed only as read-only views.
 * GetPlayers derives the player list from them.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
    internal class BLRummyHandDetails
    {
        #region Constructors

        /// <summary>
        /// Both transport collections must be non-null, since foreach over null throws; converted
        /// items keep the transport order.
        /// </summary>
        protected BLRummyHandDetails(TRummyHandDetails transport, IServer server)
        {
            this.summaries = new List<BLRummyPlayerSummary>();
            foreach (var summary in transport.summaries)
            {
                this.summaries.Add(new BLRummyPlayerSummary(summary));
            }
            
            this.rounds = new List<BLRummyRound>();
            foreach (var round in transport.rounds)
            {
                this.rounds.Add(new BLRummyRound(round));
            }
        }

        #endregion //Constructors

        #region Properties

        public ICollection<BLRummyPlayerSummary> Summaries => this.summaries.AsReadOnly();
        
        public ICollection<BLRummyRound> Rounds => this.rounds.AsReadOnly();
        
        #endregion

        /// <summary>
        /// Prefers the nicknames from the first round, so two rounds with A and B give A, B from
        /// round one only. With no rounds it falls back to the summaries, and with neither it
        /// returns an empty list.
        /// </summary>
        public ICollection<string> GetPlayers()
        {
            ICollection<string> players = new List<string>();

            if (this.rounds.Count > 0)
            {
                foreach (var player in CollectionUtils.GetFirstElement(this.rounds).Players)
                {
                    players.Add(player.Nickname);
                }

                return players;
            }
            
            foreach (var summary in this.summaries)
            {
                players.Add(summary.Player);
            }

            return players;
        }

        #region Fields

        private readonly List<BLRummyPlayerSummary> summaries;
        private readonly List<BLRummyRound> rounds;

        #endregion //Fields
    }
}
