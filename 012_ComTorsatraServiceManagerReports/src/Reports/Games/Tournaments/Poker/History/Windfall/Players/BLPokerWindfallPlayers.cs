/*
 * Row of the windfall players report, built from a tournament player transport. The constructor
 * converts contribution and total fees into Money in the server's wallet pocket. It also resolves
 * the registrator to a login by way of a gamer object. Two inherited values are shown under
 * windfall column names: Name as WindfallName and BuyIn as BuyInVisible. GetOrderProperties sets
 * the column order, mixing these with inherited player fields such as stacks, prizes and client
 * details.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.Players
{
    [ClassVersion("1.17")]
    internal class BLPokerWindfallPlayers : BLBaseTournamentPlayers
    {
        protected BLPokerWindfallPlayers()
        {
        }

        protected BLPokerWindfallPlayers(TTournamentPlayer obj, IServer server) : base(obj, server)
        {
            // Read once so contribution and fees are interpreted in the same wallet pocket.
            ServerConstants.BLWalletPocket pocket = Constants.WalletPocket;
            Contribution = TLConverter.GetMoney(obj.contribution, pocket);
            TotalFee = TLConverter.GetMoney(obj.totalFees, pocket);
            // The registrator transport is first converted to a gamer for this server, and the
            // login is then taken from that gamer.
            Registrator = UserHelper.GetLogin(TLConverter.GetGamer(obj.registrator, server));
        }

        [CommonCategory]
        [DisplayText("Windfall name")]
        public string WindfallName => Name;

        [CommonCategory]
        [DisplayText("Contribution")]
        [DefaultHidden]
        public Money Contribution { get; }

        [CommonCategory]
        [DisplayText("Total fee")]
        public Money TotalFee { get; }

        [CommonCategory]
        [DisplayText("Registrator")]
        public string Registrator { get; }

        /// <summary>
        /// Shows the base BuyIn text under a MemoString attribute, letting the grid display it as
        /// memo text.
        /// </summary>
        [CommonCategory]
        [DisplayText("Buy-in")]
        [MemoString]
        public string BuyInVisible => BuyIn;

        /// <summary>
        /// Contribution appears in this order list but is DefaultHidden, so it stays hidden until a
        /// user turns it on.
        /// </summary>
        public override string[] GetOrderProperties() =>
        [
            nameof(WindfallName),
            nameof(Face),
            nameof(ShortId),
            nameof(Login),
            nameof(NicknameValue),
            nameof(Status),
            nameof(Contribution),
            nameof(BuyInVisible),
            nameof(TotalFee),
            nameof(Place),
            nameof(Prize),
            nameof(PrizeType),
            nameof(BountyJackpotWin),
            nameof(Comppoints),
            nameof(StartingStack),
            nameof(FinishingStack),
            nameof(Registrator),
            nameof(IpAddresses),
            nameof(LoginDeviceId),
            nameof(Clients),
            nameof(OperatingSystems),
            nameof(Statistics)
        ];
    }
}
