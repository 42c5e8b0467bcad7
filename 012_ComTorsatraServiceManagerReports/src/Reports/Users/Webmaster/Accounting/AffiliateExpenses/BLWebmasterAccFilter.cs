/*
 * A serializable, paged filter for the affiliate expense report. It holds an account mask, a
 * currency wallet selector and a coarsened reporting period. A new filter starts with the default
 * date range and the server's accounting coarsening config. A deserialized filter gets the config
 * attached again from the session cache. GetTransport packs the three values into the transport
 * filter and then lets the base class fill in its common fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Accounting.AffiliateExpenses
{
  /// <summary>
  /// Filter class for BLAccAffiliateExpense.
  /// </summary>
  [Serializable]
  [Paging]
  [ClassVersion("1.11")]
  class BLWebmasterAccFilter : BLReportBaseFilter
  {
    private string accountMask;
    /// <summary>
    /// The CurrencySelector attribute sits on the backing field, not on the property.
    /// </summary>
    [CurrencySelector(WalletAttribute.External, false)]
    private WalletGroupedSingleSelector wallet;
    private CoarsenedDateTimeRange reportPeriodWithTimeRange;

    // Filter
    [FilterCategory]
    [DisplayText("Affiliate")]
    [EditMaskString(EditMaskKeys.USERNAME)]
    public string AccountMask
    {
      get { return accountMask; }
      set { accountMask = value; }
    }

    [FilterCategory]
    [DisplayText("Currency")]
    [Feature(Registrators.FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
    public WalletGroupedSingleSelector Wallet
    {
      get { return wallet; }
      set { wallet = value; }
    }

    [DisplayText("Reporting period")]
    [FilterCategory]
    [DescriptionText("Global reporting period")]
    public CoarsenedDateTimeRange ReportPeriodWithTime
    {
      get { return reportPeriodWithTimeRange; }
      set { reportPeriodWithTimeRange = value; }
    }

    protected BLWebmasterAccFilter() { }

    /// <summary>
    /// Constructor.
    /// </summary>
    protected BLWebmasterAccFilter(IServer server)
      : base(server)
    {
      // The coarsening config is looked up per server in SessionDataCache, so the server must
      // already be in that cache.
      var defaultRange = BLDateTimeRange.CreateDefaultRange();
      var coarseningConfig = SessionDataCache.Instance[server].AccCoarseningConfig;
      ReportPeriodWithTime = new CoarsenedDateTimeRange(defaultRange, coarseningConfig);
    }

    /// <summary>
    /// After base deserialization, the period's Config is replaced with the current cached config
    /// for Server. This needs ReportPeriodWithTime to be non-null, or accessing Config throws.
    /// </summary>
    protected BLWebmasterAccFilter(SerializationInfo si, StreamingContext ctx)
      : base(si, ctx)
    {
      ReportPeriodWithTime.Config = SessionDataCache.Instance[Server].AccCoarseningConfig;
    }

    public override object GetTransport()
    {
      // Each value is passed through a TLConverter Prepare* helper. The period is prepared with
      // the false flag.
      var filter = new TAffiliateExpenseFilter
      {
        accountMask =  TLConverter.PrepareString(AccountMask),
        period = TLConverter.PrepareDateRange(ReportPeriodWithTime, false),
        wallet = TLConverter.PrepareSelected(Wallet)
      };

      // Called after the specific fields are set, so the base class adds its common fields to the
      // same transport object.
      InitBaseFilter(filter);

      return filter;

    }

    /// <summary>
    /// The Wallet column comes first and AccountMask comes last.
    /// </summary>
    public override string[] GetOrderProperties()
    {
      return new[]
      {
        "Wallet",
        "ReportPeriodWithTime",
        "AccountMask"
      };
    }
  }
}
