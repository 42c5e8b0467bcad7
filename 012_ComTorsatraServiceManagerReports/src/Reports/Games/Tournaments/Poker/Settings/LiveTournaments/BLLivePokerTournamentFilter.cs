/*
 * A serializable, paged filter for the live poker tournament report. It keeps the user's criteria
 * in private fields, exposed through plain properties for the filter editor. GetTransport converts
 * each field into a TLivePokerTournamentFilter through TLConverter helpers and merges the game and
 * wallet selections into one list of game names. It then lets the base class complete the object
 * through InitFilter. The settings ID is excluded from serialization, so it does not survive a
 * save and reload of the filter.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments;

using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

[Serializable]
[Paging]
[ClassVersion("1.11")]
internal class BLLivePokerTournamentFilter : BLReportBaseFilter
{
  private BLDecimalRange totalCost;
  private string caption;
  private BLBaseGUID seriesId;
  private string seriesName;
  private PokerChineseTournamentGamesMultiSelector games;
  /// <summary>
  /// Wallets are not sent on their own; GetTransport uses them only to narrow the selected game
  /// names.
  /// </summary>
  [GeneralCurrencySelector(false)]
  private WalletGroupedMultiSelector wallets;
  /// <summary>
  /// Status choices come from the live tournament status dictionary. This differs from the
  /// dictionaries BLLivePokerTournament uses for its Status column.
  /// </summary>
  [DictionarySelector("DYID_LIVE_TOURNAMENT_STATUS", true)]
  private ListSelector statuses;
  private BLLongRange totalPlayers;
  /// <summary>
  /// After deserialization this field is null, and null is what PrepareGuid then receives.
  /// </summary>
  [NonSerialized]
  private string settingsId;
  private BLDateTimeRange startDate;
  private TagTokenFilter tags;

  protected BLLivePokerTournamentFilter(SerializationInfo si, StreamingContext ctx)
    : base(si, ctx)
  {
  }

  protected BLLivePokerTournamentFilter(IServer server)
    : base(server)
  {
  }

  protected BLLivePokerTournamentFilter()
  {
  }

  /// <summary>
  /// Builds the server-side filter from the current field values each time it is called.
  /// </summary>
  public override object GetTransport()
  {
    TLivePokerTournamentFilter tpokerTournamentFilter = new TLivePokerTournamentFilter()
    {
      totalCost = TLConverter.PrepareDecimalRange(this.totalCost),
      statuses = TLConverter.PrepareGUIDArray(this.statuses),
      settingsCaption = TLConverter.PrepareString(this.caption),
      gameNames = this.games.GetGameNames(this.wallets.GetSelectedIds()).ToArray(),
      registeredPlayers = TLConverter.PrepareLongRange(this.totalPlayers),
      settingsId = TLConverter.PrepareGuid(this.settingsId),
      startDate = TLConverter.PrepareDateRange(this.startDate, true),
      seriesName = TLConverter.PrepareString(this.seriesName),
      tags = this.tags.Tags,
      seriesId = TLConverter.PrepareGuid(this.seriesId)
    };
    // InitFilter runs after the specific fields are filled, so the base class completes the same
    // object before it is returned.
    this.InitFilter(tpokerTournamentFilter);
    return tpokerTournamentFilter;
  }

  [FilterCategory]
  [DisplayText("Name")]
  [EditMaskString(EditMaskKeys.Hash)]
  public string Caption
  {
    get => this.caption;
    set => this.caption = value;
  }

  [FilterCategory]
  [DisplayText("Series ID")]
  [EditMaskString(EditMaskKeys.SeriesId)]
  public string SeriesId
  {
    // The series ID is edited as a short string but stored as a GUID. The setter converts with
    // StringToGuid, and the getter converts back with GuidToShortString.
    get => BLHelper.GuidToShortString(this.seriesId);
    set => this.seriesId = BLHelper.StringToGuid(value);
  }

  [FilterCategory]
  [DisplayText("Series name")]
  [EditMaskString(EditMaskKeys.Hash)]
  public string SeriesName
  {
    get => this.seriesName;
    set => this.seriesName = value;
  }

  [FilterCategory]
  [DisplayText("Game")]
  public PokerChineseTournamentGamesMultiSelector Games
  {
    get => this.games;
    set => this.games = value;
  }

  [FilterCategory]
  [DisplayText("Buy-in cost")]
  [EditMaskString(EditMaskKeys.TotalCost)]
  public BLDecimalRange TotalCost
  {
    get => this.totalCost;
    set => this.totalCost = value;
  }

  [FilterCategory]
  [DisplayText("Status")]
  public ListSelector Statuses
  {
    get => this.statuses;
    set => this.statuses = value;
  }

  [FilterCategory]
  [DisplayText("Total players")]
  public BLLongRange TotalPlayers
  {
    get => this.totalPlayers;
    set => this.totalPlayers = value;
  }

  [DisplayText("Tournament setting ID")]
  [FilterCategory]
  [EditMaskString(EditMaskKeys.SeriesId)]
  public string SettingsId
  {
    // Unlike SeriesId, the settings ID is kept as a string and only converted to a GUID in
    // GetTransport.
    get => this.settingsId;
    set => this.settingsId = value;
  }

  [DisplayText("Start date")]
  [FilterCategory]
  public BLDateTimeRange StartDate
  {
    get => this.startDate;
    set => this.startDate = value;
  }

  [DisplayText("Currency")]
  [FilterCategory]
  [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
  public WalletGroupedMultiSelector Wallets
  {
    get => this.wallets;
    set => this.wallets = value;
  }

  [Feature(FeatureKeys.TAGS)]
  [DisplayText("Tags")]
  [FilterCategory]
  public TagTokenFilter Tags
  {
    get => this.tags;
    set => this.tags = value;
  }

  /// <summary>
  /// Filter editor order starts with StartDate and the settings ID. This differs from the column
  /// order of the report row.
  /// </summary>
  public override string[] GetOrderProperties()
  {
    return new string[11]
    {
      nameof (StartDate),
      nameof (SettingsId),
      nameof (Caption),
      nameof (SeriesId),
      nameof (SeriesName),
      nameof (Wallets),
      nameof (Games),
      nameof (TotalCost),
      nameof (TotalPlayers),
      nameof (Statuses),
      nameof (Tags)
    };
  }
}
