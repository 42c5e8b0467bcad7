/*
 * Wraps one player game session from the transport layer as a read-only report row. The
 * constructor converts the transport values once into private fields. Money goes through
 * TLConverter, dates through TLConverterBase, and lists become multi-line strings. The properties
 * then read those stored values, most of them labelled with the display text of their column.
 * Which money columns get values depends on whether the game's options contain the gold jackpot
 * option. The player and server subclasses add only a column order and reuse all of this state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    internal abstract class BLGameSession : BLReportBase
    {
        private readonly BLGame game;
        private readonly DateTime startDate;
        private readonly DateTime endDate;
        /// <summary>
        /// Round count paired with a flag that decides whether the count is offered as a link; see
        /// showRoundsHistory.
        /// </summary>
        private readonly NumericLinkValue gameCount;
        private readonly Money? bets;
        /// <summary>
        /// Raw payouts of the session, shown under the "Win" column through Payouts.
        /// </summary>
        private readonly Money payouts;
        private readonly Money? gainLossAmount;
        /// <summary>
        /// Stays null for gold jackpot games, like the other nullable money fields set in the same
        /// branch.
        /// </summary>
        private readonly long? gainLossPercent;
        private readonly Money? jackpotFee;
        private readonly Money? comppoints;
        private readonly Money? buyIn;
        private readonly string roomName;
        /// <summary>
        /// Derived net payout, distinct from payouts; computed in the constructor.
        /// </summary>
        private readonly Money payout;
        private readonly Money closingBalance;
        private readonly Money initialBalance;
        private readonly string currencyCode;
        private readonly string comment;
        private readonly bool showRoundsHistory;
        private readonly BLGamer gamer;
        private readonly string loginDeviceIds;
        private readonly string clients;
        private readonly string operatingSystems;
        private readonly string ipAddresses;
        private readonly string face;

        /// <summary>
        /// Every field is assigned here and nowhere else, so changing a column means changing this
        /// conversion.
        /// </summary>
        protected BLGameSession(TPlayerGameSession session, IServer server)
            : base(session, server)
        {
            game = new BLGame(session.game, server);
            currencyCode = SessionData.GetWalletCurrencyCode(new BLBaseGUID(session.wallet));
            gamer = TLConverter.GetGamer(session.player, server);
            startDate = TLConverterBase.GetDateTime(session.startDate);
            endDate = TLConverterBase.GetDateTime(session.endDate);
            // Rounds history is linkable only for a session that is not archived and has at least
            // one round. For example, an archived session with 12 rounds gives false, a live
            // session with 0 rounds gives false, and a live session with 3 rounds gives true.
            this.showRoundsHistory = !session.archived && session.gameCount > 0;
            gameCount = new NumericLinkValue(session.gameCount, showRoundsHistory);


            // Resolves the availability type code against the slot machine availability type
            // dictionary for display.
            this.AvailabilityTypeName = TLConverter.GetTypesSelector("DYID_SLOT_MACHINE_AVAILABILITY_TYPE", server, session.availabilityType);

            payouts = TLConverter.GetMoney(session.payouts, false);

            Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLGamesConfigOptions gamesConfigOptions = Constants.GamesConfigOptions;
            // For a non-gold-jackpot game, bets, gain/loss, jackpot fee, comp points, buy-in and
            // gain/loss % are read. For a gold jackpot game they stay null and the payout equals
            // the raw payouts.
            if (!game.Options.Contains(gamesConfigOptions.GoldJackpot))
            {
                bets = TLConverter.GetMoney(session.bets, false);
                gainLossAmount = TLConverter.GetMoney(session.gainLossAmount, false);
                jackpotFee = TLConverter.GetMoney(session.jackpotFee, true);
                comppoints = TLConverter.GetMoney(session.compPoints, false);
                buyIn = TLConverter.GetMoney(session.buyIn, false);
                gainLossPercent = session.gainLossPercent;
                // Net payout = buy-in − bets + payouts. For example, buy-in 100, bets 40 and
                // payouts 25 give 85.
                this.payout = buyIn.Value - bets.Value + payouts;
            }
            else
                this.payout = payouts;

            roomName = session.roomName;
            closingBalance = TLConverter.GetMoney(session.closingBalance, false);
            this.initialBalance = TLConverter.GetMoney(session.initialBalance, false);
            comment = session.comment;

            // Device ids and IP addresses are joined directly, while clients and operating systems
            // are first resolved through their dictionaries before being joined into multi-line
            // text.
            loginDeviceIds = StringUtils.GetMultiLineString<string>((ICollection<string>)session.loginDeviceIds);
            clients = DictionaryUtils.GetMultiLineString("DYID_SESSION_CLIENT", server, session.clients);
            operatingSystems = DictionaryUtils.GetMultiLineString("DYID_OPERATING_SYSTEM_TYPE", server, session.operatingSystems);
            this.ipAddresses = StringUtils.GetMultiLineString<string>((ICollection<string>)session.ipAddresses);

            face = session.face;
            // A missing short id becomes 0.
            this.PlayerShortId = session.playerShortId.GetValueOrDefault();
        }

        [CommonCategory]
        [DisplayText("Comp points")]
        [Feature(FeatureKeys.COMP_POINTS)]
        public Money? Comppoints
        {
            get
            {
                return comppoints;
            }
        }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton(false)]
        public GamerExplorerLink PlayerLogin
        {
            get
            {
                // A session without a resolved player yields no link rather than a link to
                // nothing.
                if (gamer == null)
                    return null;

                return new GamerExplorerLink(gamer);
            }
        }

        [CommonCategory]
        [DisplayText("Nickname")]
        [Feature(FeatureKeys.DANISH_SLOT)]
        public string PlayerNickname
        {
            get
            {
                return UserHelper.GetNickName(this.gamer);
            }
        }

        [CommonCategory]
        [DisplayText("Availability type")]
        [Feature(FeatureKeys.DANISH_SLOT)]
        public TypesSelector AvailabilityTypeName
        {
            get;
        }

        [CommonCategory]
        [DisplayText("Game")]
        public string Game
        {
            get
            {
                return game.Caption;
            }
        }

        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate
        {
            get
            {
                return startDate;
            }
        }

        [CommonCategory]
        [DisplayText("End date")]
        [DisplayFormatString("G")]
        public DateTime EndDate
        {
            get
            {
                return endDate;
            }
        }

        [CommonCategory]
        [DisplayText("Gain/Loss amount")]
        [EditMaskString(EditMaskKeys.MONEY)]
        public Money? GainLossAmount
        {
            get
            {
                return gainLossAmount;
            }
        }

        [CommonCategory]
        [DisplayText("Buy-in")]
        [FeatureNot(FeatureKeys.SEAMLESS_WALLET)]
        public Money? BuyIn
        {
            get
            {
                return buyIn;
            }
        }

        /// <summary>
        /// Computed net value (buy-in − bets + payouts for non-gold-jackpot games), not the raw win
        /// amount.
        /// </summary>
        [CommonCategory]
        [DisplayText("Payout")]
        [EditMaskString(EditMaskKeys.MONEY)]
        [FeatureNot(FeatureKeys.SEAMLESS_WALLET)]
        public Money Payout
        {
            get
            {
                return payout;
            }
        }

        [CommonCategory]
        [DisplayText("Room name")]
        [Feature(FeatureKeys.GAME_ROOMS)]
        public string RoomName
        {
            get { return roomName; }
        }

        /// <summary>
        /// Despite the property name, this is the raw payouts value and is labelled "Win".
        /// </summary>
        [CommonCategory]
        [DisplayText("Win")]
        [EditMaskString(EditMaskKeys.MONEY)]
        public Money Payouts
        {
            get
            {
                return payouts;
            }
        }

        [CommonCategory]
        [DisplayText("Initial balance")]
        [EditMaskString(EditMaskKeys.MONEY)]
        public Money InitialBalance
        {
            get
            {
                return initialBalance;
            }
        }

        [CommonCategory]
        [DisplayText("Closing balance")]
        [EditMaskString(EditMaskKeys.MONEY)]
        public Money ClosingBalance
        {
            get
            {
                return closingBalance;
            }
        }

        [CommonCategory]
        [DisplayText("Game machine")]
        [Feature(FeatureKeys.GAME_MACHINES)]
        public string GameTable
        {
            get
            {
                return game.Table;
            }
        }

        [CommonCategory]
        [DisplayText("Bet")]
        public Money? Bets
        {
            get
            {
                return bets;
            }
        }

        [CommonCategory]
        [DisplayText("Gain/Loss %")]
        public long? GainLossPercent
        {
            get
            {
                return gainLossPercent;
            }
        }

        [CommonCategory]
        [DisplayText("Total jackpot fee")]
        [Feature(FeatureKeys.DANISH_SLOT_JACKPOT)]
        public Money? JackpotFee
        {
            get
            {
                return jackpotFee;
            }
        }

        /// <summary>
        /// The value carries its own link flag from showRoundsHistory, so archived or empty
        /// sessions show the count without a usable link.
        /// </summary>
        [CommonCategory]
        [DisplayText("Rounds")]
        [Summary(SummaryType.Count)]
        [ShowLinkButton("Rounds")]
        public NumericLinkValue RoundsCount
        {
            get
            {
                return this.gameCount;
            }
        }

        [CommonCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public string CurrencyCode
        {
            get { return currencyCode; }
        }

        [CommonCategory]
        [DisplayText("Session ID")]
        public BLBaseGUID GameSessionId
        {
            // Exposes the base row identifier as the session id column.
            get
            {
                return Guid;
            }
        }

        [CommonCategory]
        [DisplayText("Comment")]
        [MemoString]
        public string Comment
        {
            get
            {
                return comment;
            }
        }

        [CommonCategory]
        [DisplayText("IP addresses")]
        [MemoString]
        public string IpAddresses
        {
            get
            {
                return ipAddresses;
            }
        }

        [CommonCategory]
        [DisplayText("Device ID")]
        public string LoginDeviceIds
        {
            get
            {
                return loginDeviceIds;
            }
        }

        [CommonCategory]
        [DisplayText("Clients")]
        [MemoString]
        public string Clients
        {
            get
            {
                return clients;
            }
        }

        [CommonCategory]
        [DisplayText("OS")]
        [MemoString]
        public string OperatingSystems
        {
            get
            {
                return operatingSystems;
            }
        }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face
        {
            get
            {
                return this.face;
            }
        }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public int PlayerShortId { get; }

        /// <summary>
        /// Null when no player was resolved; otherwise the player's user type.
        /// </summary>
        public BLBaseGUID GamerType
        {
            get
            {
                if (gamer == null)
                    return null;

                return gamer.UserType;
            }
        }

        public string GameName
        {
            get
            {
                return game.GameName;
            }
        }


        public bool ShowRoundsHistory
        {
            get { return showRoundsHistory; }
        }

        /// <summary>
        /// The row caption is the game caption, the same text as the Game column.
        /// </summary>
        public override string GetCaption()
        {
            return Game;
        }

        /// <summary>
        /// Names the PlayerLogin property, which is null when no player was resolved.
        /// </summary>
        public override string DefaultExplorer
        {
            get { return "PlayerLogin"; }
        }

        protected BLGameSession()
        {
        }
    }
}
