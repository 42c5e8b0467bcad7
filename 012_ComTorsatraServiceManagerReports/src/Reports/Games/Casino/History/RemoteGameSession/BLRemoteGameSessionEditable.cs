/*
 * Holds an editable copy of one remote game session. It takes a snapshot of a BLRemoteGameSession,
 * lets Bet, Win, BonusBet, GameBonusBet, HouseRevenue and Comment be changed, and keeps the rest
 * read-only for context. ConverToTransport sends back only the changeable values. Verify checks
 * the bonus bets against Bet and against their buy-ins before saving.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    internal class BLRemoteGameSessionEditable : BLBaseLogicTransportable<TRemoteGameSession>, IBizObjectVerificator
    {
        /// <summary>
        /// These six fields can be changed through setters, and they are exactly the values
        /// ConverToTransport writes.
        /// </summary>
        private Money houseRevenue;
        private Money bet;
        private Money bonusBet;
        private Money gameBonusBet;
        private Money win;
        private string comment;

        /// <summary>
        /// These are set once from the source row. They are used for display and as the limits in
        /// Verify.
        /// </summary>
        private readonly Money buyIn;
        private readonly Money bonusBuyIn;
        private readonly Money gameBonusBuyIn;
        private readonly DateTime finishDate;
        private readonly Money payout;
        private readonly DateTime startDate;
        private readonly string playerNickname;
        private readonly string playerFullName;
        private readonly string remoteSystemName;
        private readonly string gameName;
        private readonly BLBaseGUID gameGuid;
        private readonly BLBaseGUID remoteSystemGuid;

        /// <summary>
        /// The source must be a fully built row: PlayerNickname and PlayerFullName read its player,
        /// which only the transport constructor sets.
        /// </summary>
        public BLRemoteGameSessionEditable(BLRemoteGameSession remoteGameSession)
        {
            Guid                = new BLGUID(remoteGameSession.Guid);
            houseRevenue        = remoteGameSession.HouseRevenue;
            bet                 = remoteGameSession.Bet;
            bonusBet            = remoteGameSession.BonusBet;
            gameBonusBet        = remoteGameSession.GameBonusBet;
            win                 = remoteGameSession.Win;
            comment             = remoteGameSession.Comment;

            buyIn               = remoteGameSession.BuyIn;
            bonusBuyIn          = remoteGameSession.BonusBuyIn;
            gameBonusBuyIn      = remoteGameSession.GameBonusBuyIn;
            payout              = remoteGameSession.Payout;
            // new DateTime(ticks) keeps the instant but resets DateTimeKind to Unspecified.
            finishDate          = new DateTime(remoteGameSession.FinishDate.Ticks);
            startDate           = new DateTime(remoteGameSession.StartDate.Ticks);
            playerNickname      = remoteGameSession.PlayerNickname;
            playerFullName      = remoteGameSession.PlayerFullName;
            remoteSystemName    = remoteGameSession.RemoteSystemName;
            gameName            = remoteGameSession.GameName;
            gameGuid            = new BLBaseGUID(remoteGameSession.GameGuid);
            remoteSystemGuid    = new BLBaseGUID(remoteGameSession.RemoteSystemGuid);
        }

        public Money BuyIn
        {
            get => buyIn;
        }

        public string Comment
        {
            get => comment;
            set => comment = value;
        }

        public DateTime FinishDate
        {
            get => finishDate;
        }

        public Money HouseRevenue
        {
            get => houseRevenue;
            set => houseRevenue = value;
        }

        public Money Payout
        {
            get => payout;
        }

        public DateTime StartDate
        {
            get => startDate;
        }

        public Money Bet
        {
            get => bet;
            set => bet = value;
        }

        public Money Win
        {
            get => win;
            set => win = value;
        }

        public Money BonusBuyIn
        {
            get => bonusBuyIn;
        }

        public Money GameBonusBuyIn
        {
            get => gameBonusBuyIn;
        }

        public Money BonusBet
        {
            get => bonusBet;
            set => bonusBet = value;
        }

        public Money GameBonusBet
        {
            get => gameBonusBet;
            set => gameBonusBet = value;
        }
        
        public string RemoteSystemName
        {
            get => remoteSystemName;
        }

        public string GameName
        {
            get => gameName;
        }

        public BLBaseGUID GameGuid
        {
            get => gameGuid;
        }

        public BLBaseGUID RemoteSystemGuid
        {
            get => remoteSystemGuid;
        }
        
        /// <summary>
        /// Joins nickname and full name. For example, nickname "Ace" and full name "Ann Lee" give
        /// "Ace (Ann Lee)".
        /// </summary>
        public string PlayerInfo => $"{playerNickname} ({playerFullName})";

        /// <summary>
        /// Builds a transport holding only the six editable values. Every other TRemoteGameSession
        /// field keeps its default.
        /// </summary>
        protected override TRemoteGameSession ConverToTransport()
        {
            return new TRemoteGameSession
            {   win          = TLConverter.PrepareMoney(win),
                bet          = TLConverter.PrepareMoney(bet),
                bonusBet     = TLConverter.PrepareMoney(bonusBet),
                gameBonusBet = TLConverter.PrepareMoney(gameBonusBet),
                houseRevenue = TLConverter.PrepareMoney(houseRevenue),
                comment      = comment,
            };
        }

        /// <summary>
        /// Returns an empty list when all four rules hold, and one message per rule that fails.
        /// Each rule compares Money.Value. For example, BonusBet 50, Bet 40 and BonusBuyIn 60 break
        /// only the first rule: 50 &gt; 40, but 50 ≤ 60.
        /// </summary>
        public ICollection<string> Verify()
        {
            var list = new List<string>();
            if (bonusBet.Value > bet.Value)
            {
                list.Add("BM Bet must be less than or equal to Bet");
            }

            if (bonusBet.Value > bonusBuyIn.Value)
            {
                list.Add("BM Bet must be less than or equal to BM BuyIn");
            }

            if (gameBonusBet.Value > bet.Value)
            {
                list.Add("GB Bet must be less than or equal to Bet");
            }

            if (gameBonusBet.Value > gameBonusBuyIn.Value)
            {
                list.Add("GB Bet must be less than or equal to GB BuyIn");
            }

            return list;
        }
    }
}
