/*
 * A report row for a live poker tournament, built from a tournament settings transport and,
 * optionally, the started tournament's history. The three public constructors all funnel into one
 * private constructor. The settings-only overloads pass no tournament, while the
 * TLivePokerTournament overload also passes the tournament and its visibility flag. The private
 * constructor converts captions, wallet pocket, game, cost, tags, series, schedule and status into
 * display properties, choosing the status dictionary by whether a tournament exists. Afterwards,
 * UpdateProperties refreshes only the tags from a tag transport.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments;

using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

[ClassVersion("1.18")]
internal class BLLivePokerTournament : BLReportBase
{
  public BLLivePokerTournament(TPokerTournamentSettings obj, IServer server)
    : this((TAbstractTournamentSettings) obj, server)
  {
  }

  public BLLivePokerTournament(TChinesePokerTournamentSettings obj, IServer server)
    : this((TAbstractTournamentSettings) obj, server)
  {
  }

  /// <summary>
  /// The tournament and its visibility flag are passed on as they are; the private constructor
  /// handles a null tournament.
  /// </summary>
  public BLLivePokerTournament(TLivePokerTournament obj, IServer server)
    : this(obj.settings, server, obj.tournament, obj.tournamentVisible)
  {
  }

  private BLLivePokerTournament(
    TAbstractTournamentSettings settings,
    IServer server,
    TAbstractTournamentHistory tournament = null,
    bool? tournamentVisible = null)
    : base((TBaseTransportObject) settings, server)
  {
    // Objects in error are left unpopulated, so every property keeps its default.
    if (this.StatusState == ObjectStatus.Error)
      return;
    this.TournamentVisible = tournamentVisible;
    // All localized captions are sorted with a comparer built from the session's default language
    // code, and the first caption's text is kept. First throws if the settings carry no captions.
    this.Name = TLConverter.GetLocalizedStrings(settings.captions).OrderBy(caption => caption, new LocalizedTextComparer(this.SessionData.Options.DefaultLanguageCode)).First().Value;
    BLWalletPocket walletPocket = this.Constants.WalletPocket;
    PocketType? pocketType = ((EnumConverter<PocketType, BLBaseGUID>) new PocketTypesEnumConverter(walletPocket)).CreateEnum(TLConverterBase.GetBaseGUID(settings.pocket));
    // The game's wallet and caption feed WalletId, MoneyType and GameType below.
    BLBaseGame blBaseGame = this.SessionData.GamesConfig.GamesDictionary[settings.gameName];
    this.WalletId = blBaseGame.Wallet;
    // The currency code depends on both the pocket type resolved above and the game's wallet.
    this.MoneyType = this.SessionData.GetPocketWalletCurrencyCode(pocketType, this.WalletId);
    this.GameType = blBaseGame.Caption;
    this.TotalCost = TLConverter.GetMoney(settings.totalCost, walletPocket, false);
    // Null tags stay null but are still wrapped in a BLStrings. Otherwise the strings are copied
    // into a new array.
    string[] tags = settings.tags;
    string[] array;
    if (tags == null)
    {
      array = null;
    }
    else
    {
      IEnumerable<string> source = tags.Select(s => s);
      array = source != null ? source.ToArray() : null;
    }
    this.Tags = new BLStrings(array);
    this.SeriesName = settings.seriesName;
    this.StartDate = TLConverterBase.GetDateTime(settings.liveTournamentStartDate);
    this.SeriesId = TLConverterBase.GetBaseGUID(settings.seriesId);
    this.Schedule = ScheduleTransportConverter.GetSchedule(settings.shedule, server);
    this.LiveSettingStatus = TLConverterBase.GetBaseGUID(settings.status);
    // TournamentType is decided by the runtime type of the settings object. Any other settings
    // type throws, even though the earlier properties are already assigned.
    switch (settings)
    {
      case TChinesePokerTournamentSettings _:
        this.TournamentType = TournamentType.Chinese;
        break;
      case TPokerTournamentSettings _:
        this.TournamentType = TournamentType.Poker;
        break;
      default:
        throw new TorsatraException($"Unsupported transport object type: {settings.GetType()}");
    }
    // Without a tournament, the status comes from the settings-status dictionary using the
    // settings' status. With a tournament, it comes from the tournament-status dictionary using
    // the tournament's own status.
    this.Status = tournament == null ? TLConverter.GetTypesSelector("DYID_TOURNAMENT_SETTINGS_STATUS", server, settings.status) : TLConverter.GetTypesSelector("DYID_TOURNAMENT_STATUS", server, tournament.status);
    // A settings-only row reports 0 players.
    this.TotalPlayers = tournament?.registered ?? 0;
    // TournamentId stays null for a settings-only row, which is what hides the complete action for
    // that row.
    this.TournamentId = tournament == null ? null : new BLGUID(tournament.guid, server);
    this.LiveTournamentStatus = TLConverterBase.GetBaseGUID(tournament?.status);
    this.TourneyType = TLConverterBase.GetBaseGUID(tournament?.tourneyType);
  }

  protected BLLivePokerTournament()
  {
  }

  [CommonCategory]
  [DisplayText("Name")]
  public string Name { get; }

  [CommonCategory]
  [DisplayText("Currency")]
  [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
  public string MoneyType { get; }

  [CommonCategory]
  [DisplayText("Game")]
  public string GameType { get; }

  [CommonCategory]
  [DisplayText("Buy-in cost")]
  [EditMaskString(EditMaskKeys.TotalCost)]
  public Money TotalCost { get; }

  [CommonCategory]
  [DisplayText("Status")]
  public TypesSelector Status { get; }

  [DisplayText("Tags")]
  [Feature(FeatureKeys.TAGS)]
  [CommonCategory]
  public BLStrings Tags { get; private set; }

  [CommonCategory]
  [DisplayText("Series ID")]
  [DefaultHidden]
  public BLBaseGUID SeriesId { get; }

  [CommonCategory]
  [DisplayText("Series name")]
  public string SeriesName { get; }

  /// <summary>
  /// Exposes the inherited Guid under the report column name for the settings identifier.
  /// </summary>
  [CommonCategory]
  [DisplayText("Tournament setting ID")]
  public BLBaseGUID TournamentSettingId => this.Guid;

  [CommonCategory]
  [DisplayText("Start date")]
  [DisplayFormatString("G")]
  public DateTime StartDate { get; }

  [CommonCategory]
  [DisplayText("Total players")]
  public int TotalPlayers { get; }

  public BLBaseGUID TournamentId { get; }

  public BLBaseGUID WalletId { get; }

  public bool? TournamentVisible { get; }

  public TournamentType TournamentType { get; }

  public BLBaseSchedule Schedule { get; }

  public BLBaseGUID TourneyType { get; }

  public BLBaseGUID LiveTournamentStatus { get; }

  public BLBaseGUID LiveSettingStatus { get; }

  /// <summary>
  /// A set series ID marks a satellite tournament. The clone action is allowed only when SeriesId
  /// is null.
  /// </summary>
  public bool IsSatelliteTournament => this.SeriesId != null;

  public override string GetCaption() => "Live Tournaments";

  /// <summary>
  /// Column order for the report: the settings ID first, then start date and name. TournamentId,
  /// WalletId and the other undecorated properties are not listed.
  /// </summary>
  public override string[] GetOrderProperties()
  {
    return new string[11]
    {
      nameof (TournamentSettingId),
      nameof (StartDate),
      nameof (Name),
      nameof (SeriesId),
      nameof (SeriesName),
      nameof (MoneyType),
      nameof (GameType),
      nameof (TotalCost),
      nameof (TotalPlayers),
      nameof (Status),
      nameof (Tags)
    };
  }

  /// <summary>
  /// Only tag transports are handled, and any other transport leaves the row unchanged. That is why
  /// Tags, unlike the other properties, has a private setter.
  /// </summary>
  public override void UpdateProperties(TIdentifiableTransportObject transport)
  {
    if (!(transport is TTournamentSettingsTags tournamentSettingsTags))
      return;
    string[] tags = tournamentSettingsTags.tags;
    string[] array;
    if (tags == null)
    {
      array = null;
    }
    else
    {
      IEnumerable<string> source = tags.Select(s => s);
      array = source != null ? source.ToArray() : null;
    }
    this.Tags = new BLStrings(array);
  }
}
