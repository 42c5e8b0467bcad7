/*
 * Holds the criteria a user sets for the agent summary report and turns them into the
 * `TAgentsFilter` sent to the server. Each criterion is a private field behind a property. The
 * property's attributes give its label, edit mask and the feature it needs. `GetTransport` copies
 * every field through a `Prepare*` helper into the transport object, then lets the base class add
 * its own criteria to that same object. `GetOrderProperties` fixes the order in which the criteria
 * are shown, by property name.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;

using BaseUI;
using BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.Common;
using DictionaryNames;
using Registrators;
using ReportsBase.Selectors;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TransportLayer;

/// <summary>
/// `[Serializable]` goes with the `(SerializationInfo, StreamingContext)` constructor below. That
/// constructor only passes both values to the base and reads none of this class's fields itself.
/// </summary>
[Serializable]
[Paging]
[ClassVersion("1.15")]
internal class BLAgentFilter : BLCashPreferredWalletFilter
{
    #region Fields

    private BLDateTimeRange datePeriod;
    private string agentLogin;
    private string firstName;
    private string lastName;
    private string email;
    private string loginIpAddress;
    private BLDecimalRange balance;
    private BLDecimalRange revenuePlayers;
    private BLDecimalRange revenueAgents;        
    private BLLongRange referredPlayers;
    private BLLongRange referredAgents;    
    /// <summary>
    /// Options come from the agent statuses dictionary. `GetTransport` sends the chosen entries as
    /// a GUID array in `status`.
    /// </summary>
    [DictionarySelector(DictionariesEnum.DYID_AGENT_STATUSES, true)]
    private ListSelector status;
    private FaceFilter networks;
    private PermissionsGroupsSelector permissionsGroups;
    private BLDecimalRange revenueFromPlayersDeposits;

    #endregion

    #region Constructors

    /// <summary>
    /// Creates the filter for a given server. The body is empty, so every criterion starts as its
    /// field default.
    /// </summary>
    protected BLAgentFilter(IServer server) : base(server)
	{
    }

    protected BLAgentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) 
    {
    }

    /// <summary>
    /// Parameterless constructor. It also leaves every criterion at its default.
    /// </summary>
    protected BLAgentFilter()
    {
    }

    #endregion

    /// <summary>
    /// Builds the transport filter. Several names change on the way: `revenueAgents` becomes
    /// `revenueFromAgents`, `revenuePlayers` becomes `revenueFromPlayers`, `datePeriod` becomes
    /// `signupDate`, and `networks` becomes `agentNetwork` as an array of network names. Strings go
    /// through `PrepareString`, ranges through the matching range helper, and selectors through
    /// `PrepareGUIDArray`. A new criterion needs both a property here and a line in this
    /// initializer, or it is never sent.
    /// </summary>
    public override Object GetTransport()
    {
        TAgentsFilter filter = new TAgentsFilter
            {
                agentFirstName = firstName.PrepareString(),
                agentLastName = lastName.PrepareString(),
                agentLogin = agentLogin.PrepareString(),
                agentEmail = email.PrepareString(),
                balance = balance.PrepareDecimalRange(),
                referredAgents = referredAgents.PrepareLongRange(),
                referredPlayers = referredPlayers.PrepareLongRange(),
                revenueFromAgents = revenueAgents.PrepareDecimalRange(),
                revenueFromPlayers = revenuePlayers.PrepareDecimalRange(),
                signupDate = datePeriod.PrepareDateRange(false),
                status = status.PrepareGUIDArray(),
                agentNetwork = networks.PrepareNetworkNamesArray(),
                permissionsGroups = permissionsGroups.PrepareGUIDArray(),
                loginIpAddress = loginIpAddress.PrepareString(),
                revenueFromPlayersDeposits = revenueFromPlayersDeposits.PrepareDecimalRange()
            };              

        // The base class fills its own criteria on the same object only after this class's values
        // are set. The filter is returned only after that step.
        InitFilter(filter);

        return filter;
    }

    #region Properties

    /// <summary>
    /// Shown as the registration date. It is sent to the server as `signupDate`.
    /// </summary>
    [FilterCategory]
    [DisplayText(OtherDictionary.REGISTRATION_DATE)]
    public BLDateTimeRange DatePeriod
    {
        get { return datePeriod; }
        set { datePeriod = value; }
    }

    /// <summary>
    /// The `EditMaskString` attributes limit what can be typed in. Here the login is held to the
    /// limited Latin letters mask.
    /// </summary>
    [FilterCategory]
    [DisplayText(OtherDictionary.AGENT)]
    [EditMaskString(EditMaskKeys.LIMITED_LATIN_LETTERS)]
    public string AgentLogin
    {
        get { return agentLogin; }
        set { agentLogin = value; }
    }

    [FilterCategory]
    [DisplayText(OtherDictionary.FIRST_NAME)]
    [EditMaskString(EditMaskKeys.NON_ASCII_STRING)]
    public string FirstName
    {
        get { return firstName; }
        set { firstName = value; }
    }

    [FilterCategory]
    [DisplayText(OtherDictionary.LAST_NAME)]
    [EditMaskString(EditMaskKeys.NON_ASCII_STRING)]
    public string LastName
    {
        get { return lastName; }
        set { lastName = value; }
    }

    /// <summary>
    /// Money ranges use the `MONEY` mask. The referred-count ranges below use `UNSIGNED_INTEGER`
    /// and are `BLLongRange` rather than `BLDecimalRange`.
    /// </summary>
    [FilterCategory]
    [DisplayText(OtherDictionary.BALANCE)]
    [EditMaskString(EditMaskKeys.MONEY)]
    public BLDecimalRange Balance
    {
        get { return balance; }
        set { balance = value; }
    }

    [FilterCategory]
    [DisplayText(OtherDictionary.REVENUE_FROM_PLAYERS)]
    [EditMaskString(EditMaskKeys.MONEY)]
    public BLDecimalRange RevenuePlayers
    {
        get { return revenuePlayers; }
        set { revenuePlayers = value; }
    }

    [FilterCategory]
    [DisplayText(OtherDictionary.REVENUE_FROM_AGENTS)]
    [EditMaskString(EditMaskKeys.MONEY)]
    public BLDecimalRange RevenueAgents
    {
        get { return revenueAgents; }
        set { revenueAgents = value; }
    }

    [FilterCategory]
    [DisplayText(OtherDictionary.REFFERED_PLAYERS)]
    [EditMaskString(EditMaskKeys.UNSIGNED_INTEGER)]
    public BLLongRange ReferredPlayers
    {
        get { return referredPlayers; }
        set { referredPlayers = value; }
    }

    [FilterCategory]
    [DisplayText(OtherDictionary.REFFERED_AGENTS)]
    [EditMaskString(EditMaskKeys.UNSIGNED_INTEGER)]
    public BLLongRange ReferredAgents
    {
        get { return referredAgents; }
        set { referredAgents = value; }
    }

    [FilterCategory]
    [DisplayText(OtherDictionary.STATUS)]
    public ListSelector Status
    {
        get { return status; }
        set { status = value; }
    }

    [FilterCategory]
    [DisplayText(OtherDictionary.EMAIL)]
    [EditMaskString(EditMaskKeys.EMAIL)]
    public string Email
    {
        get { return email; }
        set { email = value; }
    }

    [FilterCategory]
    [DisplayText(OtherDictionary.FACE)]
    public FaceFilter Networks
    {
        get { return networks; }
        set { networks = value; }
    }

    /// <summary>
    /// The `Feature` attribute ties this criterion to the permission groups feature key.
    /// </summary>
    [FilterCategory]
    [DisplayText(OtherDictionary.PERMISSIONS_GROUP)]
    [Feature(FeatureKeys.PERMISSION_GROUPS)]
    public PermissionsGroupsSelector PermissionsGroups
    {
        get { return permissionsGroups; }
        set { permissionsGroups = value; }
    }

    /// <summary>
    /// The label is a literal rather than an `OtherDictionary` entry. The value is checked in place
    /// against the IP address mask.
    /// </summary>
    [FilterCategory]
    [DisplayText("IP address")]
    [EditMaskString(EditMaskKeys.IP_ADDRESS)]
    [InPlaceValidation]
    public String LoginIpAddress
    {
        get { return loginIpAddress; }
        set { loginIpAddress = value; }
    }

    /// <summary>
    /// Tied to the `PPA_PROGRAM` feature key. The same key is on the matching column of
    /// `BLAgentSummaryInfo`.
    /// </summary>
    [FilterCategory]
    [DisplayText(OtherDictionary.REVENUE_FROM_PLAYERS_DEPOSITS)]
    [Feature(FeatureKeys.PPA_PROGRAM)]
    [EditMaskString(EditMaskKeys.MONEY)]
    public BLDecimalRange RevenueFromPlayersDeposits
    {
        get { return revenueFromPlayersDeposits; }
        set { revenueFromPlayersDeposits = value; }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Returns the display order of the criteria as property names. `nameof` keeps most entries in
    /// step with renames. `"Wallet"` is a plain string that names no property declared in this
    /// class, so the compiler does not check it. This order differs from the field order in
    /// `GetTransport`; for example, `Status` comes fifth here.
    /// </summary>
    public override String[] GetOrderProperties()
    {
        var properties = new List<String>
        {
            "Wallet",
            nameof(DatePeriod),
            nameof(AgentLogin),
            nameof(Email),
            nameof(Status),
            nameof(FirstName),
            nameof(LastName),
            nameof(Balance),
            nameof(ReferredPlayers),
            nameof(ReferredAgents),
            nameof(RevenuePlayers),
            nameof(RevenueFromPlayersDeposits),
            nameof(RevenueAgents),
            nameof(LoginIpAddress),
            nameof(Networks),
            nameof(PermissionsGroups)
        };

        return properties.ToArray();
    }

    #endregion    
}
