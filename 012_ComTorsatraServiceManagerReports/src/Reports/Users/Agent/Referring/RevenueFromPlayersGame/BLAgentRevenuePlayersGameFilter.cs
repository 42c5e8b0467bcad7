/*
 * Holds the user's choices for the referred-player revenue report filter and turns them into the
 * transport filter sent to the server. Private fields carry selector attributes that name their
 * data source: a dictionary, a currency or a query-filter type. Public properties expose these
 * fields under the filter category with display text. GetTransport creates a
 * TAgentGameRevenueFromPlayersFilter, and InitFilter fills in the wallet, the period, link
 * activity, statuses and the three upload filters. It then hands the same object to the base
 * InitFilter for the inherited fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.RevenueFromPlayersGame
{
  [Serializable][Paging][ClassVersion("1.4")]
  internal class BLAgentRevenuePlayersGameFilter : BLGUIDListFilter
  {
    /// <summary>
    /// Link activity and player statuses are chosen from lists backed by the named server
    /// dictionaries and sent as GUID arrays.
    /// </summary>
    [DictionarySelector("DYID_REFERRED_STATUS", true)]
    private ListSelector linkActivitySelector;

    [DictionarySelector("SYNTH_PLAYER_STATUS", true)]
    private ListSelector statusesSelector;

    [CurrencySelector(WalletAttribute.CurrencyCode, false)]
    private WalletGroupedSingleSelector wallet;

    /// <summary>
    /// Login, nickname and short-ID filters share the upload-filter type; short IDs use int? so an
    /// entry can be empty.
    /// </summary>
    [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
    private UploadFilterData<string> playerLogin;

    [QueryFilterSelector(QueryFilterTypeKey.PlayerNickname)]
    private UploadFilterData<string> nickname;

    [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
    private UploadFilterData<int?> playerShortId;

    private BLDateTimeRange reportingPeriod;

    #region Constructors

    protected BLAgentRevenuePlayersGameFilter()
    {
    }

    /// <summary>
    /// Only this constructor gives the reporting period a default range; the other two constructors
    /// do not set it here.
    /// </summary>
    protected BLAgentRevenuePlayersGameFilter(IServer server) : base(server)
    {
      reportingPeriod = BLDateTimeRange.CreateDefaultRange();
    }

    protected BLAgentRevenuePlayersGameFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    {
    }

    #endregion

    #region Filter business properties

    [FilterCategory]
    [DisplayText("Player")]
    [EditMaskString(EditMaskKeys.AllAvilable)]
    [UploadFilterDataText("logins")]
    public UploadFilterData<string> PlayerLogin { get => playerLogin; set => playerLogin = value; }

    [FilterCategory]
    [DisplayText("Nickname ")]
    [EditMaskString(EditMaskKeys.AllAvilable)]
    [UploadFilterDataText("nicknames")]
    public UploadFilterData<string> Nickname { get => nickname; set => nickname = value; }

    [FilterCategory]
    [DisplayText("Short ID")]
    [Feature(FeatureKeys.SHORT_ID)]
    [EditMaskString(EditMaskKeys.Number)]
    [UploadFilterDataText("short IDs")]
    public UploadFilterData<int?> PlayerShortId { get => playerShortId; set => playerShortId = value; }

    [FilterCategory]
    [DisplayText("Currency")]
    [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
    public WalletGroupedSingleSelector Wallet
    {
      get => wallet;
      set => wallet = value;
    }
    [FilterCategory]
    [DisplayText("Reporting period")]
    public BLDateTimeRange ReportingPeriod { get => reportingPeriod; set => reportingPeriod = value; }

    [FilterCategory]
    [DisplayText("Link activity")]
    public ListSelector LinkActivity { get => linkActivitySelector; set => linkActivitySelector = value; }

    [FilterCategory]
    [DisplayText("Status")]
    public ListSelector StatusesSelector { get => statusesSelector; set => statusesSelector = value; }

    #endregion

    /// <summary>
    /// The return value of InitFilter is ignored: the filter object created here is returned, so
    /// InitFilter must fill that instance in place.
    /// </summary>
    public override object GetTransport()
    {
      TBaseFilter filter = new TAgentGameRevenueFromPlayersFilter();
      InitFilter(filter);
      return filter;
    }

    /// <summary>
    /// The cast assumes the caller passes a TAgentGameRevenueFromPlayersFilter; any other
    /// TBaseFilter throws InvalidCastException.
    /// </summary>
    protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
    {
      TAgentGameRevenueFromPlayersFilter filter = (TAgentGameRevenueFromPlayersFilter)baseFilter;
      filter.walletType = TLConverter.PrepareSelected(Wallet);
      filter.reportingPeriod = TLConverter.PrepareDateRange(ReportingPeriod);
      filter.linkActivity = TLConverter.PrepareGUIDArray(LinkActivity);
      filter.playerStatuses = TLConverter.PrepareGUIDArray(StatusesSelector);

      // A new transport object is created for each upload filter on every call, so any earlier
      // values on the filter are replaced before SetUploadFilterData copies the user's entries in.
      filter.login = new TPlayerLogin();
      SetUploadFilterData(PlayerLogin, filter.login);

      filter.nickName = new TPlayerNickname();
      SetUploadFilterData(Nickname, filter.nickName);

      filter.shortId = new TPlayerShortId();
      SetUploadFilterData(PlayerShortId, filter.shortId);
      
      // The base call comes last so the inherited fields are written onto the same filter after
      // the report-specific ones.
      return base.InitFilter(filter);
    }

    /// <summary>
    /// Lists the filter properties in their layout sequence, with the reporting period first and
    /// the status selector last.
    /// </summary>
    public override string[] GetOrderProperties() => new string[]
    {
      nameof(ReportingPeriod),
      nameof(Wallet),
      nameof(LinkActivity),
      nameof(PlayerLogin),
      nameof(Nickname),
      nameof(PlayerShortId),
      nameof(StatusesSelector)
    };
  }
}
