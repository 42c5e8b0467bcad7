/*
 * One row of the agent summary report, built from a `TAgentSummaryInfo` returned by the server.
 * The constructor converts each transport value once, money through `GetMoney(false)`, into
 * readonly fields. Read-only properties then expose these as report columns. The agent-dependent
 * properties read through `agentInfo` and return null or an empty string when it is missing. The
 * lock, unlock and reset-password actions cast the selected row to this type and use `AgentInfo`,
 * `Status`, `FullName` and `Server`.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;

using System;
using BaseUI;
using BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using DictionaryNames;
using Registrators;
using Reports.Common;
using ReportsBase.Selectors;
using TransportLayer;
using Users.Common;

[ClassVersion("1.13")]
internal class BLAgentSummaryInfo : Base.BLReportBase
{
    #region Fields

    /// <summary>
    /// Every field is readonly and set only in the first constructor. The parameterless constructor
    /// leaves zeros, nulls and `default(DateTime)`.
    /// </summary>
    private readonly Int64 referredPlayers;
    private readonly Int64 referredAgents;
    private readonly Money balance;
    private readonly Money revenuePlayers;
    private readonly Money revenueAgents;
    private readonly String referrerAgentLogin;
    private readonly BLAgentInfo agentInfo;
    private readonly BLGUID referrerAgentId;
    private readonly DateTime registrationDate;
    private readonly Money revenueAdjustments;
    private readonly Money netRevenue;
    private readonly String lastIp;
    private readonly String network;
    private readonly String permissionsGroupName;
    private readonly Money revenueFromPlayersDeposits;

    #endregion

    /// <summary>
    /// Copies the transport row into fields. `network` is read straight from `obj.agent` rather
    /// than from the `BLAgentInfo` built from it, and the referrer id is turned into a `BLGUID` by
    /// the server.
    /// </summary>
    protected BLAgentSummaryInfo(TAgentSummaryInfo obj, IServer server) : base(obj, server)
    {
        referredPlayers = obj.referredPlayers;
        referredAgents = obj.referredAgents;
        balance = obj.balance.GetMoney(false);
        revenuePlayers = obj.revenueFromPlayers.GetMoney(false);
        revenueAgents = obj.revenueFromAgents.GetMoney(false);
        referrerAgentLogin = obj.referrerAgentLogin;
        revenueAdjustments = obj.revenueAdjustments.GetMoney(false);
        netRevenue = obj.netRevenue.GetMoney(false);
        referrerAgentId = server.GetGUID(obj.referrerAgentId);
        registrationDate = obj.signupDate.GetDateTime();
        agentInfo = obj.agent.GetAgentInfo(server);
        lastIp = obj.lastIp;
        network = obj.agent.network;
        permissionsGroupName = obj.permissionsGroupName;
        revenueFromPlayersDeposits = obj.revenueFromPlayersDeposits.GetMoney(false);
    }

    /// <summary>
    /// Parameterless constructor. No field is set here.
    /// </summary>
    protected BLAgentSummaryInfo()
    {
    }


    #region Properties

    /// <summary>
    /// Builds a new explorer link on each read, or returns null when there is no agent info.
    /// `DefaultExplorer` names this property as a string.
    /// </summary>
    [CommonCategory]
    [DisplayText(OtherDictionary.AGENT)]
    [ShowLinkButton]
    public AgentExplorerLink AgentLoginLink => agentInfo == null ? null : new AgentExplorerLink(agentInfo);

    /// <summary>
    /// Carries no `DisplayText` and is missing from `GetOrderProperties`.
    /// </summary>
    public String AgentLogin => agentInfo == null ? string.Empty : agentInfo.Login;

    [CommonCategory]
    [DisplayText(OtherDictionary.FULL_NAME)]
    public String FullName => agentInfo == null ? string.Empty : agentInfo.FullName;

    [CommonCategory]
    [DisplayText(OtherDictionary.STATUS)]
    public TypesSelector Status => agentInfo == null ? null : agentInfo.Status;

    [CommonCategory]
    [DisplayText(OtherDictionary.REFFERED_PLAYERS)]
    public Int64 ReferredPlayers => referredPlayers;

    [CommonCategory]
    [DisplayText(OtherDictionary.REFFERED_AGENTS)]
    public Int64 ReferredAgents => referredAgents;

    [CommonCategory]
    [DisplayText(OtherDictionary.BALANCE)]
    public Money Balance => balance;

    [CommonCategory]
    [DisplayText(OtherDictionary.REVENUE_FROM_PLAYERS_DEPOSITS)]
    [Feature(FeatureKeys.PPA_PROGRAM)]
    public Money RevenueFromPlayersDeposits => revenueFromPlayersDeposits;

    [CommonCategory]
    [DisplayText(OtherDictionary.REVENUE_FROM_PLAYERS)]
    public Money RevenuePlayers => revenuePlayers;

    [CommonCategory]
    [DisplayText(OtherDictionary.REVENUE_FROM_AGENTS)]
    public Money RevenueAgents => revenueAgents;

    /// <summary>
    /// Standard format `"G"` shows the general date with long time, for example a short date
    /// followed by hours, minutes and seconds.
    /// </summary>
    [CommonCategory]
    [DisplayText(OtherDictionary.REGISTRATION_DATE)]
    [DisplayFormatString("G")]
    public DateTime RegistrationDate => registrationDate;

    /// <summary>
    /// Only the login decides whether a link is built. When `referrerAgentLogin` is null, no link
    /// is shown even if an id was sent.
    /// </summary>
    [CommonCategory]
    [DisplayText("Referred by agent")]
    [ShowLinkButton(false)]
    public AgentExplorerLink ReferredByAgent => referrerAgentLogin == null ? null : new AgentExplorerLink(referrerAgentId, referrerAgentLogin);

    /// <summary>
    /// Adjustments and net revenue are copied as sent by the server; nothing here derives one from
    /// another.
    /// </summary>
    [CommonCategory] [DisplayText(OtherDictionary.REVENUE_ADJUSTMENTS)]
    public Money RevenueAdjustments => revenueAdjustments;

    [CommonCategory]
    [DisplayText(OtherDictionary.NET_REVENUE)]
    public Money NetRevenue => netRevenue;

    [CommonCategory]
    [DisplayText(OtherDictionary.EMAIL)]
    public String Email => agentInfo == null ? string.Empty : agentInfo.Email;

    [CommonCategory]
    [DisplayText(OtherDictionary.LAST_IP)]
    public String LastIp => lastIp;

    [CommonCategory]
    [DisplayText(OtherDictionary.FACE)]
    public String Network => network;
    [CommonCategory]
    [DisplayText("Group")]
    [Feature(FeatureKeys.PERMISSION_GROUPS)]
    public String PermissionsGroupName => permissionsGroupName;

    /// <summary>
    /// Exposes the agent object that the status and password actions read and change.
    /// </summary>
    public BLAgentInfo AgentInfo => agentInfo;

    #endregion

    #region Methods                    
    /// <summary>
    /// The caption is the agent dictionary text, a space, and the login. For login `"abc"` it reads
    /// `OtherDictionary.AGENT + " abc"`. It reads `agentInfo.Login` directly, without the null test
    /// the properties use.
    /// </summary>
    public override String GetCaption()
    {
        return OtherDictionary.AGENT + " " + agentInfo.Login;
    }

    /// <summary>
    /// Must match the name of the `AgentLoginLink` property exactly, because it is a plain string.
    /// </summary>
    public override String DefaultExplorer
    {
        get { return "AgentLoginLink"; }
    }

    /// <summary>
    /// Sets the column order by property name. `AgentLogin` and `AgentInfo` are not in it.
    /// </summary>
    public override string[] GetOrderProperties()
    {
        var properties = new[]
        {
            nameof(AgentLoginLink),
            nameof(Email),
            nameof(FullName),
            nameof(Status),
            nameof(ReferredPlayers),
            nameof(ReferredAgents),
            nameof(Balance),
            nameof(RevenueFromPlayersDeposits),
            nameof(RevenuePlayers),
            nameof(RevenueAgents),
            nameof(RevenueAdjustments),
            nameof(NetRevenue),
            nameof(RegistrationDate),
            nameof(LastIp),
            nameof(ReferredByAgent),
            nameof(Network),
            nameof(PermissionsGroupName)
        };

        return properties;
    }

    #endregion
}
