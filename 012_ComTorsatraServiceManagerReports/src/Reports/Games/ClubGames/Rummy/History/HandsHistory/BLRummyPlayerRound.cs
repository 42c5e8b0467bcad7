using System.Collections.Generic;

using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
    /// <summary>
    /// One player's part of a round: result, points and every turn taken. Built once from the
    /// transport.
    /// </summary>
    internal class BLRummyPlayerRound
    {
        public BLRummyPlayerRound(TRummyPlayerRound transport)
        {
            this.nickname = transport.nickname;
            this.playerRoundResult = transport.playerRoundResult;
            this.pointsChange = transport.pointsChange;
            this.totalPoints = transport.totalPoints;
            // The text and score fields are copied as sent, with no checks.
            this.finalRemainingCards = transport.finalRemainingCards;

            this.turns = new List<BLRummyPlayerTurn>();
            // A null turns array in the transport throws here.
            foreach (var turn in transport.turns)
            {
                this.turns.Add(new BLRummyPlayerTurn(turn));
            }
        }
        
        /// <summary>
        /// Ник игрока
        /// </summary>
        public string Nickname
        {
            get
            {
                return this.nickname;
            }
        }
        
        /// <summary>
        /// Победил ли игрок в этом раунде
        /// </summary>
        public string PlayerRoundResult
        {
            get
            {
                return this.playerRoundResult;
            }
        }
        
        /// <summary>
        /// Изменение очков игрока в этом раунде
        /// </summary>
        public int PointsChange
        {
            get
            {
                return this.pointsChange;
            }
        }
        
        /// <summary>
        /// Общее количество очков игрока в этом раунде
        /// </summary>
        public int TotalPoints
        {
            get
            {
                return this.totalPoints;
            }
        }
        
        /// <summary>
        /// Ходы игрока в этом раунде
        /// </summary>
        public IList<BLRummyPlayerTurn> Turns
        {
            // Returns the inner list itself, so callers can change it even though the field is
            // readonly.
            get
            {
                return this.turns;
            }
        }
        
        /// <summary>
        /// Оставшиеся у игрока карты в этом раунде (во время игры)
        /// </summary>
        public string FinalRemainingCards
        {
            get
            {
                return this.finalRemainingCards;
            }
        }
        
        #region Fields
        private readonly string nickname;
        private readonly string playerRoundResult;
        private readonly int pointsChange;
        private readonly int totalPoints;
        private readonly List<BLRummyPlayerTurn> turns;
        private readonly string finalRemainingCards;
        #endregion
    }
}
