/*
 * Represents one player's entry in a sit'n'go history report. The constructor takes a player
 * history transport record and lets the base build the tournament part from its nested history. It
 * then converts the player part into read-only columns: money through the wallet pocket, lists
 * into multi-line text, and dictionary codes into display names. Started and closed flags are
 * derived from the tournament status held by the base. The row also serves as the data source for
 * unregister and ban/unban actions through the two interfaces, and UpdateProperties later
 * refreshes only the player status.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;

internal abstract class BLBasePlayerSitNGoHistory : BLBaseSitNGoHistory, IUnregisterPlayerForPlayer, IDataForBunUnbanAction
{
    /// <summary>
    /// Every money column converted through here uses the base's walletPocket; comp points below
    /// are converted without it.
    /// </summary>
    private Money GetMoney(TPocketMoney pocketMoney)
    {
        return TLConverter.GetMoney(pocketMoney, walletPocket, false);
    }

    [CommonCategory]
    [DisplayText("Short ID")]
    [Feature(FeatureKeys.SHORT_ID)]
    public ShortId ShortId { get; }

    [CommonCategory]
    [DisplayText("Player")]
    public string PlayerLogin { get; }

    [CommonCategory]
    [DisplayText("Nickname")]
    public NicknamePlayerAttributesValue NicknameValue { get; }

    [CommonCategory]
    [DisplayText("Sit'n'go ID")]
    public BLBaseGUID SinNGoId => TournamentGuid;

    [CommonCategory]
    [DisplayText("Place")]
    public string PlayerPlace { get; }

    [CommonCategory]
    [DisplayText("Prize")]
    public Money PlayerPrize { get; }

    [CommonCategory]
    [DisplayText("Total fees")]
    public MoneyDetails PlayerTotalFeesDetails { get; }

    [CommonCategory]
    [DisplayText("Registration date")]
    [DisplayFormatString("G")]
    public DateTime RegistrationDate { get; }

    [CommonCategory]
    [DisplayText("Buy-in")]
    [DefaultHidden]
    public string BuyIn { get; }

    [CommonCategory]
    [DisplayText("Contribution")]
    public MoneyDetails ContributionDetails { get; }

    [CommonCategory]
    [DisplayText("B+R+A")]
    public Money PlayerTotalBuyInPrizeFee { get; }

    [CommonCategory]
    [DisplayText("Rebuy")]
    [DefaultHidden]
    public Money RebuyDetails { get; }

    [CommonCategory]
    [DisplayText("Addon")]
    [DefaultHidden]
    [MemoString]
    public string Addon { get; }

    [CommonCategory]
    [DisplayText("Additional buy-in")]
    [DefaultHidden]
    [Feature(FeatureKeys.TICKETS)]
    public Money AdditionalBuyIn { get; }

    [CommonCategory]
    [DisplayText("KO fees")]
    [Feature(FeatureKeys.KNOCKOUT_TOURNAMENTS)]
    public KnockoutFeeDetails KnockoutFeeDetails { get; }

    [CommonCategory]
    [DisplayText("KO bounty")]
    [Feature(FeatureKeys.KNOCKOUT_TOURNAMENTS)]
    public Money KnockoutBounty { get; }

    [CommonCategory]
    [DisplayText("Bounty JP")]
    [Feature(FeatureKeys.BOUNTY_JACKPOT)]
    public Money BountyJackpot { get; }

    [CommonCategory]
    [DisplayText("Closing balance")]
    public Money ClosingBalance { get; }

    [CommonCategory]
    [DisplayText("Initial balance")]
    public Money InitialBalance { get; }

    [CommonCategory]
    [DisplayText("IP addresses")]
    [MemoString]
    public string IpAddresses { get; }

    [CommonCategory]
    [DisplayText("Device ID")]
    public string LoginDeviceId { get; }

    [CommonCategory]
    [DisplayText("Clients")]
    [MemoString]
    public string Clients { get; }

    [CommonCategory]
    [DisplayText("OS")]
    [MemoString]
    public string OperatingSystems { get; }

    [CommonCategory]
    [DisplayText("User agent")]
    [MemoString]
    public string UserAgents { get; }

    [CommonCategory]
    [DisplayText("Comp points")]
    [Feature(FeatureKeys.COMP_POINTS)]
    public Money PlayerComppoints { get; }

    [CommonCategory]
    [DisplayText("Sit'n'go status")]
    public string SitNGoStatus => StatusName;

    [CommonCategory]
    [DisplayText("Status")]
    public TypesSelector TournamentPlayerStatus { get; set; }

    [CommonCategory]
    [DisplayText("Bounty JP fees")]
    [Feature(FeatureKeys.BOUNTY_JACKPOT)]
    public Money BountyJpFee { get; }

    [CommonCategory]
    [DisplayText("Statistics")]
    public SessionStatisticsList Statistics { get; }

    public bool PlayerHasPlace { get; }

    public bool HasCaptcha { get; }

    public BLBaseGUID PlayerId { get; }

    public BLBaseGUID TournamentPlayerId { get; }

    /// <summary>
    /// The unregister and ban actions identify the row by the tournament player GUID, not by the
    /// player's GUID.
    /// </summary>
    public BLBaseGUID EntityId => TournamentPlayerId;

    public bool IsStarted { get; }

    public bool IsSessionClosed { get; }

    /// <summary>
    /// The environment name given to the action interfaces is the base's Name.
    /// </summary>
    public string EnvironmentName => Name;

    public BLBanInfo BanInfo { get; }

    public int Entry { get; }

    protected BLBasePlayerSitNGoHistory()
    {
    }

    protected BLBasePlayerSitNGoHistory(TPokerTournamentPlayerHistory obj, IServer server)
        : base(obj.history, server)
    {
        // The base constructor set Guid from the nested tournament history; replacing it with the
        // player record's GUID gives each player entry its own identity.
        base.Guid = new BLGUID(obj.guid, server);
        BLGamer playerInfo = TLConverter.GetGamer(obj.player, server);
        PlayerPrize = GetMoney(obj.prize);

        // PlayerHasPlace is true when the range spans several places or starts above zero: From 0
        // To 0 gives false, 3 to 3 gives true, 4 to 6 gives true.
        BLIntRange intRange = new BLIntRange(obj.place);
        PlayerPlace = intRange.ToString();
        PlayerHasPlace = intRange.From != intRange.To || intRange.From > 0;

        BLCaptcha captcha = TLConverter.GetCaptcha(obj.captcha);
        // The captcha object is kept for the nickname value built below; only its presence is
        // stored as a flag.
        HasCaptcha = captcha != null;

        RegistrationDate = TLConverterBase.GetDateTime(obj.registrationDate);

        PlayerComppoints = TLConverter.GetMoney(obj.compPoints);
        ClosingBalance = GetMoney(obj.closingBalance);
        InitialBalance = GetMoney(obj.initialBalance);

        // These amounts are not columns themselves; they are combined with their detail lists or
        // the knockout count below.
        Money kicThirdPartySoft = GetMoney(obj.contribution);
        Money knockoutFee = GetMoney(obj.knockoutFee);
        Money totalFees = GetMoney(obj.totalFees);
        int knockoutCount = obj.knockoutCount;

        KnockoutBounty = GetMoney(obj.knockoutBounty);
        BountyJackpot = GetMoney(obj.bountyJpWinAmount);

        BuyIn = obj.buyIn;
        // A missing detail list is passed on as null rather than as an empty array.
        ContributionDetails = new MoneyDetails(kicThirdPartySoft, obj.contributionDetails?.ToArray());
        PlayerTotalBuyInPrizeFee = GetMoney(obj.totalPrizeFee);
        KnockoutFeeDetails = new KnockoutFeeDetails(knockoutFee, knockoutCount);
        RebuyDetails = GetMoney(obj.rebuy);
        Addon = StringUtils.ReplaceEndsOfLines(obj.addon);
        AdditionalBuyIn = GetMoney(obj.additionalBuyIn);
        PlayerTotalFeesDetails = new MoneyDetails(totalFees, obj.totalFeesDetails?.ToArray());
        // Device IDs and IP addresses go through the same list-to-text helper, while clients and
        // operating systems are first looked up in their server dictionaries.
        LoginDeviceId = StringUtils.GetMultiLineString(obj.loginDeviceIds);
        Clients = DictionaryUtils.GetMultiLineString("DYID_SESSION_CLIENT", server, obj.clients);
        OperatingSystems = DictionaryUtils.GetMultiLineString("DYID_OPERATING_SYSTEM_TYPE", server, obj.operatingSystems);
        UserAgents = obj.userAgents;
        IpAddresses = StringUtils.GetMultiLineString(obj.ipAddresses);
        Entry = obj.entryNumber;

        ShortId = playerInfo.ShortId;
        PlayerLogin = playerInfo.Login;
        TournamentPlayerStatus = TLConverter.GetTypesSelector("DYID_TOURNAMENT_PLAYER_STATUS", server, obj.tournamentPlayerStatus);

        // IsStarted is false only for Announced and Registering; every other status,
        // CanceledBeforeStart included, counts as started.
        TournamentStatus[] notStartedStatuses = new TournamentStatus[]
        {
            TournamentStatus.Announced,
            TournamentStatus.Registering
        };

        IsStarted = !notStartedStatuses.Contains(Status);

        // Closed covers completion and all cancellation states, including Cancelling, so a
        // Completed tournament is both started and closed.
        TournamentStatus[] closedStatuses = new TournamentStatus[]
        {
            TournamentStatus.Completed,
            TournamentStatus.CanceledAfter,
            TournamentStatus.CanceledBeforeStart,
            TournamentStatus.Cancelling
        };

        IsSessionClosed = closedStatuses.Contains(Status);

        // Same GUID as the row's Guid above, in base GUID form for EntityId.
        TournamentPlayerId = TLConverterBase.GetBaseGUID(obj.guid);
        PlayerId = playerInfo.Guid;
        // Ban info stays null when the record carries none; it is also handed to the nickname
        // value.
        BanInfo = obj.banInfo != null ? new BLBanInfo(obj.banInfo) : null;

        string playerNickname = UserHelper.GetNickName(playerInfo);
        System.Collections.Generic.List<BLBaseGUID> thirdPartySoftList = TLConverterBase.GetGUIDsList(obj.thirdPartySoft);

        NicknameValue = new NicknamePlayerAttributesValue(playerNickname, BanInfo, captcha, thirdPartySoftList, false, false, obj.entryNumber, obj.hud);

        BountyJpFee = GetMoney(obj.bountyJpFee);
        // Statistics are built by the Create extension on the transport list, with the server
        // passed along.
        Statistics = obj.statisticsList.Create(server);
    }

    /// <summary>
    /// Other columns are get-only and fixed at construction, so a refresh can change only the
    /// player status; records of any other type are ignored, and the base override is not called.
    /// </summary>
    public override void UpdateProperties(TIdentifiableTransportObject baseObj)
    {
        if (baseObj is TPokerTournamentPlayerHistory obj)
        {
            TournamentPlayerStatus = TLConverter.GetTypesSelector("DYID_TOURNAMENT_PLAYER_STATUS", Server, obj.tournamentPlayerStatus);
        }
    }

    /// <summary>
    /// The explicit implementation hands the base's server to the ban/unban action without adding a
    /// public member.
    /// </summary>
    IServer IDataForBunUnbanAction.Server => base.Server;
}
