using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
    /// <summary>
    /// One round of a hand, with its timing, result and each player's part in it.
    /// </summary>
    internal class BLRummyRound
    {
        public BLRummyRound(TRummyRound transport)
        {
            this.number = transport.number;
            this.startDate = TLConverterBase.GetDateTime(transport.startDate);
            this.endDate = TLConverterBase.GetDateTime(transport.endDate);
            this.roundResult = transport.roundResult;

            this.players = new List<BLRummyPlayerRound>();
            // Players are kept in transport order. BLRummyHandDetails.GetPlayers reads the first
            // round's list to name the players.
            foreach (var playerRound in transport.players)
            {
                this.players.Add(new BLRummyPlayerRound(playerRound));
            }
        }
        
        /// <summary>
        /// Номер круга в клубных играх с картами
        /// </summary>
        public int Number
        {
            get
            {
                return this.number;
            }
        }
        
        /// <summary>
        /// Время начала круга
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return this.startDate;
            }
        }
        
        /// <summary>
        /// Время окончания круга
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return this.endDate;
            }
        }
        
        /// <summary>
        /// Результат круга в клубных карточных играх (выигрыш\проигрыш, простой или усиленный)
        /// </summary>
        public string RoundResult
        {
            get
            {
                return this.roundResult;
            }
        }
        
        /// <summary>
        /// Информация о раундах игроков
        /// </summary>
        public IList<BLRummyPlayerRound> Players
        {
            // Returns the inner list itself, so callers can add or remove player rounds.
            get
            {
                return this.players;
            }
        }
        
        /// <summary>
        /// Номер круга в клубных играх с картами
        /// </summary>
        private readonly int number;
        /// <summary>
        /// Время начала круга
        /// </summary>
        private readonly DateTime startDate;
        /// <summary>
        /// Время окончания круга
        /// </summary>
        private readonly DateTime endDate;
        /// <summary>
        /// Результат круга в клубных карточных играх (выигрыш\проигрыш, простой или усиленный)
        /// </summary>
        private readonly string roundResult;
        /// <summary>
        /// Информация о раундах игроков
        /// </summary>
        private readonly List<BLRummyPlayerRound> players;
    }
}
