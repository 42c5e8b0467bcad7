/*
 * Presents one windfall setting as a report row. It adds the pot, the totals in and out, a buy-in
 * breakdown and the jackpot name to the shared tournament setting fields. The constructor reads
 * these from the windfall transport after the base has filled the common fields, and the get-only
 * auto-properties are set only there. WindfallSettingId and Players are aliases of the inherited
 * Guid and MinPlayers.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall;

[ClassVersion("1.13")]
internal class BLPokerWindfallSettingsReport : BLBaseTournamentSettingReport
{
    [DisplayText("Pot amount")]
    [CommonCategory]
    public Money JackpotAmount { get; }
    [DisplayText("Windfall setting ID")]
    [CommonCategory]
    public BLBaseGUID WindfallSettingId
    {
        get
        {
            return Guid;
        }
    }
    [DisplayText("- Total in")]
    [CommonCategory]
    public Money TotalIn { get; }
    [DisplayText("- Total out")]
    [CommonCategory]
    public Money TotalOut { get; }
    [DisplayText("Buy-in cost")]
    [CommonCategory]
    public WindfallBuyInCostDetails BuyInCostDetails { get; }
    [DisplayText("Tournament jackpot")]
    [CommonCategory]
    public string TournamentJackpot { get; }
    [CommonCategory]
    [DisplayText("Players")]
    public int Players
    {
        get
        {
            // Reports the inherited MinPlayers value unchanged.
            return MinPlayers;
        }
    }

        
    public override string GetCaption()
    {
        return "Poker Windfall";
    }

    /// <summary>
    /// The strings must match property names, including inherited ones such as Name, Seats and
    /// Played, or that column cannot be placed.
    /// </summary>
    public override string[] GetOrderProperties()
    {
        return new string[]
        {
            "WindfallSettingId",
            "Name",
            "BountyJpName",
            "Status",
            "Attributes",
            "Tags",
            "CurrencyCode",
            "TournamentJackpot",
            "Game",
            "BuyInCostDetails",
            "PayoutTableName",
            "LevelLength",
            "Seats",
            "ChipsPerPlayer",
            "AccessRuleName",
            "Played",
            "JackpotAmount",
            "TotalIn",
            "TotalOut"
        };
    }

        
    /// <summary>
    /// A setup in error stops early, so its windfall fields keep their defaults (null money,
    /// null details); the report's display code must handle that.
    /// </summary>
    protected BLPokerWindfallSettingsReport(TPokerWindfallSettings transport, IServer server)
        : base(transport, server)
    {
        // The base constructor has already run when this check happens, so StatusState reflects
        // the result of the base setup.
        if (StatusState == ObjectStatus.Error)
        {
            return;
        }
        JackpotAmount = TLConverter.GetMoney(transport.jackpotAmount, false);
        // Both fees are converted in the pocket wallet, unlike the pot and the totals, which use
        // the overload without a wallet. They are then combined with the inherited BuyInCost,
        // BuyIn and Fee, in that argument order.
        Money pocketMoney = TLConverter.GetMoney(transport.jackpotFee, Constants.WalletPocket, false);
        Money pocketMoney2 = TLConverter.GetMoney(transport.bountyJpFee, Constants.WalletPocket, false);
        BuyInCostDetails = new WindfallBuyInCostDetails(BuyInCost, BuyIn, Fee, pocketMoney, pocketMoney2);
        TotalIn = TLConverter.GetMoney(transport.totalIn, false);
        TotalOut = TLConverter.GetMoney(transport.totalOut, false);
        TournamentJackpot = transport.jackpotName;
    }
        
    protected BLPokerWindfallSettingsReport()
    {
    }
}
