/*
 * Holds the user-editable filter criteria for the detailed transaction history report and turns
 * them into a TDetailedTransactionHistoryFilter for the server. Most criteria sit in private
 * fields exposed through plain get/set properties. Those properties carry FilterCategory, display
 * and mask attributes, which the filter editor uses. Two parts are abstract and left to
 * subclasses: the operation type tree and the wallet selector. GetTransport reads both directly.
 * GetTransport copies each field into the transport object, adds wallets, and finally hands the
 * object to the base InitFilter. The operation id and the user id list are marked NonSerialized,
 * so they are not kept when the filter is serialized.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory
{
  internal abstract class BLDetailedTransactionHistoryFilter : BLReportBaseFilter, IGUIDListFilter
  {
    private BLDecimalRange bonusAmount;
    private BLDecimalRange gameBonusAmount;
    private BLDecimalRange cashAmount;
    private BLDateTimeRange date;
    private string detailsMask;
    /// <summary>
    /// NonSerialized, so a filter restored from serialized data starts with no operation id, even
    /// if one was set before saving.
    /// </summary>
    [NonSerialized] private string operationId; // same as guid
    private BLDecimalRange initialBalance;
    private BLDecimalRange initialBonusBalance;
    private InitiatorFilters initiatorFilters;
    /// <summary>
    /// The user id list is also NonSerialized. It is filled through the Ids property of
    /// IGUIDListFilter, not through a displayed filter field.
    /// </summary>
    [NonSerialized] private BLGUIDList userIds;
    private BLDecimalRange tournamentMoneyAmount;
    private BLDecimalRange tournamentTicketAmount;

    protected BLDetailedTransactionHistoryFilter(IServer server) :
      base(server)
    {
    }

    /// <summary>
    /// The deserialization constructor only forwards to the base; no field of this class is read
    /// back here.
    /// </summary>
    protected BLDetailedTransactionHistoryFilter(SerializationInfo si, StreamingContext ctx) :
      base(si, ctx)
    {
    }

    protected BLDetailedTransactionHistoryFilter()
    {
    }

    /// <summary>
    /// Every range field goes through TLConverter.PrepareDecimalRange. The single operation id
    /// string is wrapped into a GUID array for idList. OperationTypes and WalletsInternal are
    /// dereferenced directly, so a subclass must have both set before this is called.
    /// </summary>
    public override object GetTransport()
    {
      var transaction = new TDetailedTransactionHistoryFilter
      {
        bonusAmount = TLConverter.PrepareDecimalRange(bonusAmount),
        cashAmount = TLConverter.PrepareDecimalRange(cashAmount),
        date = TLConverter.PrepareDateRange(date, false),
        detailsMask = detailsMask,
        idList = TLConverter.PrepareGUIDArray(operationId),
        initialBalance = TLConverter.PrepareDecimalRange(initialBalance),
        initialBonusBalance = TLConverter.PrepareDecimalRange(initialBonusBalance),
        initiators = ConvertInitiatorFilters(InitiatorFilters),
        operationTypes = TLConverter.PrepareGuidArray(OperationTypes.GetSelectedIds()),
        userIds = TLConverter.PrepareGUIDArray(userIds),
        gameBonusAmount = TLConverter.PrepareDecimalRange(gameBonusAmount),
        tournamentTicketAmount = TLConverter.PrepareDecimalRange(tournamentTicketAmount),
        tournamentMoneyAmount = TLConverter.PrepareDecimalRange(tournamentMoneyAmount)
      };

      // Wallets are assigned after the object initializer, from the subclass-provided selector's
      // selected ids.
      transaction.wallets = TLConverter.PrepareGUIDArray(WalletsInternal.GetSelectedIds());

      // InitFilter runs last, so the base sees the transport object with all report-specific
      // fields already filled.
      InitFilter(transaction);
      return transaction;
    }

    /// <summary>
    /// Subclasses supply the operation type tree. Its selected ids become operationTypes in the
    /// transport object.
    /// </summary>
    [FilterCategory]
    [DisplayText("Operation type")]
    public abstract OperationTypesTreeMultiSelector OperationTypes { get; set; }

    [FilterCategory]
    [DisplayText(@"Operation ID")]
		[EditMaskString(EditMaskKeys.GUIDMask)]
    public string OperationId
    {
      get { return operationId; }
      set { operationId = value; }
    }

    [FilterCategory]
    [DisplayText(@"BM amount")]
		[EditMaskString(EditMaskKeys.CurrencyMask)]
    [Feature(FeatureKeys.BONUS_MONEY)]
    public BLDecimalRange BonusAmount
    {
      get { return bonusAmount; }
      set { bonusAmount = value; }
    }

    [FilterCategory]
    [DisplayText(@"GB amount")]
		[EditMaskString(EditMaskKeys.CurrencyMask)]
    [Feature(FeatureKeys.GAME_BONUS)]
    public BLDecimalRange GameBonusAmount
    {
      get { return gameBonusAmount; }
      set { gameBonusAmount = value; }
    }

    [FilterCategory]
		[EditMaskString(EditMaskKeys.CurrencyMask)]
		[DisplayText(@"Cash amount")]
    public BLDecimalRange CashAmount
    {
      get { return cashAmount; }
      set { cashAmount = value; }
    }

    [FilterCategory]
    [DisplayText(@"Date period")]
    public BLDateTimeRange Date
    {
      get { return date; }
      set { date = value; }
    }

    [FilterCategory]
    [DisplayText(@"Details")]
		[EditMaskString(EditMaskKeys.MaskedSearch)]
		public string DetailsMask
    {
      get { return detailsMask; }
      set { detailsMask = value; }
    }

    [FilterCategory]
    [DisplayText(@"Initial balance")]
		[EditMaskString(EditMaskKeys.CurrencyMask)]
		public BLDecimalRange InitialBalance
    {
      get { return initialBalance; }
      set { initialBalance = value; }
    }

    [FilterCategory]
    [DisplayText(@"BM amount")]
		[EditMaskString(EditMaskKeys.CurrencyMask)]
		public BLDecimalRange InitialBonusBalance
    {
      get { return initialBonusBalance; }
      set { initialBonusBalance = value; }
    }

    /// <summary>
    /// The initiator filter offers four initiator kinds: admins, players, agents and affiliates.
    /// </summary>
    [FilterCategory]
    [DisplayText(@"Initiator")]
		[EditMaskString(EditMaskKeys.SimpleSearch)]
		[InitiatorTypes(
      InitiatorType.Admin, InitiatorType.Player, 
      InitiatorType.Agent, InitiatorType.Affiliate)]
    public InitiatorFilters InitiatorFilters
    {
      get { return initiatorFilters; }
      set { initiatorFilters = value; }
    }

    /// <summary>
    /// The public Wallets property only forwards to this abstract member. The subclass decides
    /// where the wallet selection is stored.
    /// </summary>
    protected abstract WalletGroupedMultiSelector WalletsInternal { get; set; }

    [FilterCategory]
    [DisplayText(@"TM amount")]
    [EditMaskString(EditMaskKeys.CurrencyMask)]
    [Feature(FeatureKeys.TOURNAMENT_MONEY)]
    public BLDecimalRange TournamentMoneyAmount
    {
      get { return tournamentMoneyAmount; }
      set { tournamentMoneyAmount = value; }
    }

    [FilterCategory]
    [DisplayText(@"Ticket amount")]
    [EditMaskString(EditMaskKeys.CurrencyMask)]
    [Feature(FeatureKeys.TICKETS)]
    public BLDecimalRange TournamentTicketAmount
    {
      get { return tournamentTicketAmount; }
      set { tournamentTicketAmount = value; }
    }

    [FilterCategory]
		[DisplayText(@"Currency")]
		[Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
		public WalletGroupedMultiSelector Wallets
    {
      get { return WalletsInternal; }
      set { WalletsInternal = value; }
    }

    /// <summary>
    /// Implements IGUIDListFilter by mapping the externally supplied id list onto userIds.
    /// GetTransport sends it as the user filter.
    /// </summary>
    public BLGUIDList Ids
    {
      get { return userIds; }
      set { userIds = value; }
    }
  }
}
