/*
 * Builds one read-only row of the simultaneous play limits report from a TPlayLimitListItem
 * transport. The constructor resolves ids to display names through server dictionaries, and the
 * properties are fixed after that. Attributes give each column its category and caption, group
 * rows by game type and mark IsDefault and Limit for sorting. GetOrderProperties sets the column
 * order, with IsDefault first.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;

[ClassVersion("1.2")]
internal class PlayLimitReport : BLReportBase
{
    protected PlayLimitReport(TPlayLimitListItem transport, IServer server) : base(transport, server)
    {
        var gameType = TLConverter.GetBaseGUID(transport.gameType);
        var gameTypeDictionary = ServerDictionaries.GetDictionary("DYID_PLAY_LIMITS_GAME_TYPE");

        // An unknown or null game type id leaves GameType null. Checking ContainsKey first avoids
        // the exception the dictionary indexer would throw.
        if (gameType != null && gameTypeDictionary.ContainsKey(gameType))
        {
            GameType = gameTypeDictionary[gameType];
        }

        Name = transport.name;
        // Client and Game become comma-separated names taken from their dictionaries, with "All"
        // passed as the fallback text.
        Client = DictionaryUtils.GetCommaSeparatedString("DYID_PLAY_LIMITS_CLIENT_GROUP", server, transport.client, "All");

        // A null list from the transport becomes an empty list, so the descriptor's formatters
        // never receive null here.
        PlayerGroups = transport.playerGroups?
            .Select(playerGroup => new BLPlayerGroupName(playerGroup, server))
            .ToList()
            ?? [];

        Game = DictionaryUtils.GetCommaSeparatedString("DYID_PLAY_LIMITS_GAME_META_TYPE", server, transport.game, "All");
        // Null seats become an empty list for the same reason, and FormatSeats then shows "All".
        Seats = transport.seats ?? [];
        Limit = transport.limit;

        var initiator = TLConverter.GetInitiator(transport.lastChanger);
        // The initiator may be null, and then the login is null too. FormatLastChanged then writes
        // only the date.
        LastChanged = new LastChangeDateReportValue(TLConverterBase.GetDateTime(transport.lastChanged), initiator?.Name);
        IsDefault = transport.defaultLimit;
    }

    /// <summary>
    /// Leaves every property at its default value.
    /// </summary>
    protected PlayLimitReport()
    {
    }

    [CommonCategory]
    [DisplayText("Game type")]
    [GroupBy(0)]
    public string GameType { get; }

    [CommonCategory]
    [DisplayText("Name")]
    public string Name { get; }

    [CommonCategory]
    [DisplayText("Client")]
    public string Client { get; }

    [CommonCategory]
    [DisplayText("Player groups")]
    public IReadOnlyList<BLPlayerGroupName> PlayerGroups { get; }

    [CommonCategory]
    [DisplayText("Game")]
    public string Game { get; }

    [CommonCategory]
    [DisplayText("Seats")]
    public IReadOnlyList<int> Seats { get; }

    [CommonCategory]
    [DisplayText("Limit")]
    [Sort(1)]
    public int Limit { get; }

    [CommonCategory]
    [DisplayText("Last changed")]
    public LastChangeDateReportValue LastChanged { get; }

    [CommonCategory]
    [DisplayText("Is default")]
    [DefaultHidden]
    [Sort]
    public bool IsDefault { get; }

    public override string GetCaption()
    {
        return "Simultaneous play limits";
    }

    public override string[] GetOrderProperties()
    {
        // These names must match the property names exactly, which is why nameof is used.
        return
        [
            nameof(IsDefault),
            nameof(GameType),
            nameof(Name),
            nameof(Client),
            nameof(PlayerGroups),
            nameof(Game),
            nameof(Seats),
            nameof(Limit),
            nameof(LastChanged)
        ];
    }
}
