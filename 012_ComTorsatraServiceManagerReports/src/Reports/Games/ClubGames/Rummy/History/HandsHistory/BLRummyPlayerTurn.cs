/*
 * Converts one rummy turn from its transport: the remaining-cards string is kept, and each
 * transport action becomes a BLRummyAction in the same order.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
    internal class BLRummyPlayerTurn
    {
        public BLRummyPlayerTurn(TRummyPlayerTurn transport)
        {
            this.remainingCards = transport.remainingCards;

            this.actions = new List<BLRummyAction>();
            foreach (var action in transport.actions)
            {
                this.actions.Add(new BLRummyAction(action));
            }
        }

        /// <summary>
        /// Оставшиеся карты
        /// </summary>
        public string RemainingCards => this.remainingCards;

        /// <summary>
        /// Returns a read-only view, so callers cannot add or remove actions, but the view reflects
        /// the underlying list.
        /// </summary>
        public ICollection<BLRummyAction> Actions => this.actions.AsReadOnly();
        #region Fields

        private readonly string remainingCards;
        private readonly List<BLRummyAction> actions;

        #endregion
    }
}
