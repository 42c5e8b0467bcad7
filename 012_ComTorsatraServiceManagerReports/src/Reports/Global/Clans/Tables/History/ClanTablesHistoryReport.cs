/*
 * Report row for one clan poker table, built from a TPokerTable transport. On top of the base
 * poker table group row it adds the creator as text, a link to the owning clan, the currency, and
 * the total pot and rake. GetOrderProperties fixes the order in which these and the inherited
 * properties are listed.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.TransportLayer;
using IServer = Com.Torsatra.ServiceManager.BizLogic.IServer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History;

/// <summary>
/// Matches transport class <see cref="TPokerTable"/>.
/// </summary>
[ClassVersion("1.2")]
internal class ClanTablesHistoryReport : PokerTableGroupHistoryReport
{
    protected ClanTablesHistoryReport(TPokerTable transport, IServer server)
        : base(transport, server)
    {
        var creator = TLConverter.GetInitiator(transport.creator);

        // When the transport has no creator, Creator stays null.
        if (creator != null)
        {
            // The creator text is the initiator type name from the DYID_INITIATOR_TYPE dictionary,
            // then a space, then the name. For example, type name T and name N give "T N".
            string type = ServerDictionaries.GetDictionary("DYID_INITIATOR_TYPE")[creator.Type];
            this.Creator = type + " " + creator.Name;
        }

        var owner = TLConverter.GetInitiator(transport.owner);
        // The clan is identified by the owner initiator, not by the creator.
        this.Clan = new InitiatorExplorerLink(owner, server);

        this.Pot = TLConverter.GetMoney(transport.pot, false);

        this.Rake = TLConverter.GetMoney(transport.rake, false);
    }

    protected ClanTablesHistoryReport()
    {
    }

    [CommonCategory]
    public string Creator { get; }

    [CommonCategory]
    [ShowLinkButton]
    public ExplorerLink Clan { get; }

    [CommonCategory]
    [DisplayText("Currency")]
    [FeatureNot(FeatureKeys.CGCLUBS_SPECIFIC)]
    public string Currency => base.MoneyType;

    [CommonCategory]
    [DisplayText("Total pot")]
    public Money Pot { get; }

    [CommonCategory]
    [DisplayText("Total rake")]
    public Money Rake { get; }

    public override string GetCaption()
    {
        return "Clan table history";
    }

    public override string[] GetOrderProperties()
    {
        // Names come from nameof, so renaming a property keeps this list in step.
        return new[]
        {
            nameof(this.Creator),
            nameof(this.Clan),
            nameof(this.Currency),
            nameof(this.GameType),
            nameof(this.Name),
            nameof(this.Seats),
            nameof(this.StakeAnte),
            nameof(this.IsOpened),
            nameof(this.Attributes),
            nameof(this.Hands),
            nameof(this.Pot),
            nameof(this.Rake),
            nameof(this.JackpotName),
            nameof(this.StartDate),
            nameof(this.FinishDate)
        };
    }
}
