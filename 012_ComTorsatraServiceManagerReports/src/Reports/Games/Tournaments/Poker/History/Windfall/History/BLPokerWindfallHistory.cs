/*
 * Wraps one poker windfall history record from the server as a report row, with the base
 * tournament history values shown under windfall display names. Money fields from the transport
 * are turned into Money values in the server's wallet pocket. One constructor takes a tournament
 * info transport: it passes the info's history to the base and sets the status from the info's
 * object state. The other takes the history transport itself and fills the prize pool, total fee,
 * buy-in cost breakdown and jackpot name. Those four properties are assigned only by that second
 * constructor.
 */
using System.Collections.Concurrent;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.TransportLayer;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
    [ClassVersion("1.66")]
    internal class BLPokerWindfallHistory : BLBaseTournamentHistory
    {
        public BLPokerWindfallHistory(TPokerTournamentInfo transport, IServer server) : base(transport.history, server)
        {
            // The status arrives on the info transport as a raw object state, separate from its
            // history, so it is cast to ObjectStatus here.
            StatusState = (ObjectStatus)transport.objState;
        }

        public BLPokerWindfallHistory(TPokerTournamentHistory transport, IServer server) : base(transport, server)
        {
            // The pocket is read once and reused for both prize pool and total fee, so both
            // amounts are interpreted in the same wallet pocket.
            ServerConstants.BLWalletPocket pocket = Constants.WalletPocket;
            PrizePool = TLConverter.GetMoney(transport.prizePool, pocket);
            TotalFee = TLConverter.GetMoney(transport.totalFee, pocket);
            Money jackpotFee = TLConverter.GetMoney(transport.buyInJackpotFee, Constants.WalletPocket);
            Money bountyFee = TLConverter.GetMoney(transport.buyInBountyJpFee, Constants.WalletPocket);
            // BuyInCost, BuyInPrizeFee and BuyInFee are base properties. They already hold values
            // here because the base constructor initializer runs before this body.
            BuyInCostDetails = new WindfallBuyInCostDetails(BuyInCost, BuyInPrizeFee, BuyInFee, jackpotFee, bountyFee);
            TournamentJackpot = transport.jackpotNameForTournament;
        }

        /// <summary>
        /// Creates an instance without transport data. None of the properties above are assigned on
        /// this path.
        /// </summary>
        protected BLPokerWindfallHistory()
        {
        }

        [CommonCategory]
        [DisplayText("Windfall ID")]
        public BLBaseGUID WindfallId => TournamentGuid;

        [CommonCategory]
        [DisplayText("Name")]
        [ShowLinkButton(false)]
        public ExplorerLink WindfallNameLink => nameLink;

        [CommonCategory]
        [DisplayText("Windfall setting ID")]
        public BLBaseGUID WindfallSettingId => SettingsId;

        [CommonCategory]
        [DisplayText("Players")]
        public int Players => RegisteredPlayers;

        [CommonCategory]
        [DisplayText("Buy-in cost")]
        public WindfallBuyInCostDetails BuyInCostDetails { get; }

        [CommonCategory]
        [DisplayText("Prize pool")]
        public Money PrizePool { get; }

        [CommonCategory]
        [DisplayText("Total buy-ins")]
        public Money WindfallTotalBuyIn => TotalBuyIn;

        [CommonCategory]
        [DisplayText("Total fee")]
        public Money TotalFee { get; }

        [CommonCategory]
        [DisplayText("Tournament jackpot")]
        public string TournamentJackpot { get; }

        /// <summary>
        /// nameof keeps this string in step with the property name, so renaming WindfallNameLink
        /// cannot leave a stale name here.
        /// </summary>
        public override string DefaultExplorer => nameof(WindfallNameLink);

        public override string GetCaption() => "Poker Windfall History";

        /// <summary>
        /// Gives the display order of columns as property names, mixing this class's properties
        /// with inherited ones. Because every entry uses nameof, a renamed or removed property
        /// breaks the build instead of silently dropping a column.
        /// </summary>
        public override string[] GetOrderProperties() =>
        [
            nameof(WindfallSettingId),
            nameof(CreationDate),
            nameof(StartDate),
            nameof(FinishDate),
            nameof(WindfallNameLink),
            nameof(BountyJpName),
            nameof(CurrencyCode),
            nameof(Game),
            nameof(Attributes),
            nameof(Tags),
            nameof(BuyInCostDetails),
            nameof(Players),
            nameof(PrizePool),
            nameof(WindfallTotalBuyIn),
            nameof(BountyJackpotWin),
            nameof(TotalFee),
            nameof(BountyJpFees),
            nameof(Comppoints),
            nameof(Seats),
            nameof(StatusName),
            nameof(TournamentJackpot),
            nameof(RuleName)
        ];
    }
}
