/*
 * Summary view of one windfall, built from either a poker or a Chinese poker tournament info
 * transport. Each public constructor first wraps the info's history in a BLPokerWindfallHistory.
 * It then passes that object to the private constructor, which calls the base. After the base is
 * set up, the cost text, buy-in breakdown and prize pool are filled by switching on the concrete
 * transport type. Total buy-ins and total fee are not stored here; they are read from the wrapped
 * history object.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History;
using Com.Torsatra.ServiceManager.TransportLayer;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.SummaryInfo
{
    [ClassVersion("1.7")]
    internal class BLPokerWindfallInfo : BLBaseTournamentInfo<BLPokerWindfallHistory>
    {
        /// <summary>
        /// Builds the history through its history-transport constructor, so the history's TotalFee
        /// and other windfall money fields are filled before this class reads them.
        /// </summary>
        protected BLPokerWindfallInfo(TPokerTournamentInfo transport, IServer server) : this(new BLPokerWindfallHistory(transport.history, server), transport, server)
        {
        }

        /// <summary>
        /// The Chinese poker history is cast to TPokerTournamentHistory. If it is another type,
        /// InvalidCastException is thrown before any base setup.
        /// </summary>
        protected BLPokerWindfallInfo(TChinesePokerTournamentInfo transport, IServer server) : this(new BLPokerWindfallHistory((TPokerTournamentHistory)transport.history, server), transport, server)
        {
        }

        private BLPokerWindfallInfo(BLPokerWindfallHistory tournamentHistory, TAbstractTournamentInfo transport, IServer server) : base(tournamentHistory, transport, server)
        {
            // Uses base buy-in values that are already set. For example, a cost of 11 made of a 10
            // buy-in and a 1 fee gives "11 (10 + 1)", with each value formatted under
            // ServerFormatProvider.
            TotalCostString = string.Format(ServerFormatProvider, "{0} ({1} + {2})", BuyInCost, BuyInPrizeFee, BuyInFee);

            ServerConstants.BLWalletPocket pocket = Constants.WalletPocket;

            // The two transport types are handled separately because each exposes its history
            // fields through its own type. Both branches fill BuyInCostDetails and PrizePool the
            // same way.
            switch (transport)
            {
                case TPokerTournamentInfo pokerTransport:
                {
                    Money jackpotFee = TLConverter.GetMoney(pokerTransport.history.buyInJackpotFee, Constants.WalletPocket);
                    Money bountyFee = TLConverter.GetMoney(pokerTransport.history.buyInBountyJpFee, Constants.WalletPocket);
                    BuyInCostDetails = new WindfallBuyInCostDetails(BuyInCost, BuyInPrizeFee, BuyInFee, jackpotFee, bountyFee);
                    PrizePool = TLConverter.GetMoney(pokerTransport.history.prizePool, pocket);
                    break;
                }
                case TChinesePokerTournamentInfo chinesePokerTransport:
                {
                    Money jackpotFee = TLConverter.GetMoney(chinesePokerTransport.history.buyInJackpotFee, Constants.WalletPocket);
                    Money bountyFee = TLConverter.GetMoney(chinesePokerTransport.history.buyInBountyJpFee, Constants.WalletPocket);
                    BuyInCostDetails = new WindfallBuyInCostDetails(BuyInCost, BuyInPrizeFee, BuyInFee, jackpotFee, bountyFee);
                    PrizePool = TLConverter.GetMoney(chinesePokerTransport.history.prizePool, pocket);
                    break;
                }
                // Only the two constructors above call this private one, each with a type matched
                // by a case, so this branch catches any other type passed in.
                default:
                    throw new TorsatraException($"Unsupported type: {transport.GetType()}");
            }
        }

        protected BLPokerWindfallInfo()
        {
        }

        [CommonCategory]
        [DisplayText("Windfall name")]
        public string WindfallName => Name;

        [CommonCategory]
        [DisplayText("Players")]
        public int Players => RegisteredPlayers;

        [CommonCategory]
        [DisplayText("Cost (Buy-in + Fee)")]
        public string TotalCostString { get; }

        /// <summary>
        /// Taken from the wrapped history object, so it depends on that object having been built
        /// from the history transport.
        /// </summary>
        [CommonCategory]
        [DisplayText("Total buy-ins")]
        public Money WindfallTotalBuyIn => TournamentHistory.WindfallTotalBuyIn;

        [CommonCategory]
        [DisplayText("Total fee")]
        public Money WindfallTotalBuyInFee => TournamentHistory.TotalFee;

        [CommonCategory]
        [DisplayText("Buy-in cost")]
        public WindfallBuyInCostDetails BuyInCostDetails { get; }

        [CommonCategory]
        [DisplayText("Prize pool")]
        public Money PrizePool { get; }
        
        /// <summary>
        /// Appends the base Name to the fixed word "Windfall", so a null or empty name leaves just
        /// the prefix and a space.
        /// </summary>
        public override string GetCaption() => "Windfall " + Name;

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(RegistrationStart),
                nameof(TournamentStartDate),
                nameof(TournamentEnd),
                nameof(WindfallName),
                nameof(Game),
                nameof(CurrencyCode),
                nameof(BuyInCostDetails),
                nameof(PrizePool),
                nameof(WindfallTotalBuyIn),
                nameof(BountyJackpotWin),
                nameof(WindfallTotalBuyInFee),
                nameof(BountyJpFees),
                nameof(Comppoints),
                nameof(LevelLength),
                nameof(Seats),
                nameof(Players),
                nameof(Visibility),
                nameof(StatusName),
                nameof(RemainingPlayers),
                nameof(CurrentLevelString),
                nameof(RuleName)
            };
        }
    }
}
