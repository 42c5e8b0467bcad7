/*
 * Holds the search criteria for a satellite series report: creation and finish date ranges, a
 * wallet selector, series id, series name and a status selector. GetTransport packs these into a
 * transport filter and passes it to InitFilter before returning it. The public properties feed the
 * filter editor, and GetOrderProperties lists them in display order.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries {
  [Serializable]
  [Paging]
  [ClassVersion("1.12")]
  internal class BLPokerTournamentSeriesFilter : BLReportBaseFilter
  {
    #region Fields
    private BLDateTimeRange creationDate;
    private BLDateTimeRange finishDate;
    /// <summary>
    /// The wallet selector covers both cash pockets and tournament-money pockets; GetTransport
    /// sends the two wallet sets as separate arrays.
    /// </summary>
    [GamesCurrencySelector(false)]
    private MultiPocketWalletSelector wallets;
    private BLBaseGUID seriesId;
    private string seriesName;
    /// <summary>
    /// Status choices come from the dictionary named by the string passed to the attribute.
    /// </summary>
    [DictionarySelector("SYNTH_TOURNAMENT_SERIES_STATUS", true)]
    private ListSelector status; 
    #endregion

    #region Constructor
    protected BLPokerTournamentSeriesFilter()
    {
    }

    protected BLPokerTournamentSeriesFilter(IServer server) : base(server)
    {
    }

    /// <summary>
    /// Serialization constructor; it passes the stored state to the base filter.
    /// </summary>
    protected BLPokerTournamentSeriesFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
    {
    } 
    #endregion

    #region Public methods
    /// <summary>
    /// Wallets must be set before this runs, because GetCashWallets and GetTmWallets are called on
    /// it directly and a null selector throws NullReferenceException.
    /// </summary>
    public override Object GetTransport()
    {
      TPokerTournamentSeriesFilter pokerTounSeriesFilter = new TPokerTournamentSeriesFilter
                                                           {
                                                             creationDate =
                                                               TLConverter.PrepareDateRange(creationDate, false),
                                                             finishDate = TLConverter.PrepareDateRange(finishDate, false),
                                                             status = TLConverter.PrepareGUIDArray(status),
                                                             walletsForCashPockets =
                                                               TLConverter.PrepareGuidArray(wallets.GetCashWallets()),
                                                             walletsForTmPockets =
                                                               TLConverter.PrepareGuidArray(wallets.GetTmWallets()),
                                                             seriesId = TLConverter.PrepareGuid(seriesId),
                                                             seriesName = TLConverter.PrepareString(seriesName)
                                                           };
      InitFilter(pokerTounSeriesFilter);
      return pokerTounSeriesFilter;
    }

    [FilterCategory]
    [DisplayText("Series ID")]
    [EditMaskString(EditMaskKeys.FULL_ID)]
    public string SeriesId
    {
      // The stored GUID is shown as a short string, and typed text is parsed back to a GUID on
      // set.
      get { return BLHelper.GuidToShortString(seriesId); }
      set { seriesId = BLHelper.StringToGuid(value); }
    }

    [FilterCategory]
    [DisplayText("Series name")]
    [EditMaskString(EditMaskKeys.NAME_FULL_MATCH)]
    public string SeriesName
    {
      get { return seriesName; }
      set { seriesName = value; }
    }

    [FilterCategory]
    [DisplayText("Currency")]
    [Feature(FeatureOperator.And, new[] { FeatureKeys.MULTIPLE_GENERAL_WALLETS, FeatureKeys.TOURNAMENT_MONEY })]
    public MultiPocketWalletSelector Wallets
    {
      get { return wallets; }
      set { wallets = value; }
    }

    [FilterCategory]
    [DisplayText("Creation date")]
    [FromValueRequired]
    public BLDateTimeRange CreationDate
    {
      get { return creationDate; }
      set { creationDate = value; }
    }

    [FilterCategory]
    [DisplayText("Finish date")]
    [FromValueRequired]
    public BLDateTimeRange FinishDate
    {
      get { return finishDate; }
      set { finishDate = value; }
    }

    [FilterCategory]
    [DisplayText("Status")]
    public ListSelector Status
    {
      get { return status; }
      set { status = value; }
    }

    /// <summary>
    /// Each entry must match a property name exactly, and the array's order sets the order in which
    /// the filter fields are presented.
    /// </summary>
    public override String[] GetOrderProperties()
    {
      return new[] { "CreationDate",
                     "FinishDate",
                     "Wallets",
                     "SeriesId",
                     "SeriesName",
                     "Status"
                   };
    }
    #endregion
  }
}
