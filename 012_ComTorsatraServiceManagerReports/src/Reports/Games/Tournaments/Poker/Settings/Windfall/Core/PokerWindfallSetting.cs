/*
 * Holds the editable state of one windfall poker tournament setting. It is a flat set of mutable
 * properties for buy-in, fees, timing, wallet, jackpot and game options, plus localized captions
 * and descriptions built from the setting names at construction. The constructor requires the name
 * list, fills the caption and description lists from it, records the status and starts with the
 * default ticket settings for the windfall tourney type. Every other property keeps its default
 * until a caller assigns it. The action logic loads instances through the windfall service and
 * reads Status to choose between edit and view.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game.TeenPattiSettingMaximum;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Tickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core
{
  class PokerWindfallSetting : Entity
  {
    /// <summary>
    /// Kept private and exposed only as copies through Captions and Descriptions, so outside code
    /// cannot add or remove entries; SetNames is the only code that fills them.
    /// </summary>
    readonly List<BLLocalizedString> captions;
    readonly List<BLLocalizedString> descriptions;

    public PokerWindfallSetting(
      IReadOnlyList<TournamentSettingName> settingNames,
      BLBaseGUID statusId,
      BLBaseGUID id = null)
    {
      this.Id = id;
      this.captions = new List<BLLocalizedString>();
      this.descriptions = new List<BLLocalizedString>();
      // SetNames runs before WindfallSettingNames is assigned, so a null name list throws
      // ArgumentNullException and the constructor never returns an object.
      this.SetNames(settingNames);
      this.WindfallSettingNames = settingNames;
      this.Status = statusId;
      // Ticket settings start at the windfall default rather than null; callers may replace them
      // through the setter.
      this.TicketsSettings = TicketsSettings.GetDefault(ServerConstants.TourneyTypes.Windfall);
    }

    public IReadOnlyList<TournamentSettingName> WindfallSettingNames { get; }

    /// <summary>
    /// Each read builds a new list, so a caller holding the result cannot change the internal list
    /// through it.
    /// </summary>
    public IReadOnlyList<BLLocalizedString> Captions => this.captions.ToList();

    public IReadOnlyList<BLLocalizedString> Descriptions => this.descriptions.ToList();

    public IReadOnlyList<string> Tags { get; set; }

    public string GameName { get; set; }

    public int Seats { get; set; }

    public BLBaseGUID ChatAccessibility { get; set; }

    public BLBaseGUID AccessRule { get; set; }

    public bool HideTournamentChecked { get; set; }

    public BLBaseGUID ReconnectionAccessRule { get; set; }

    public Decimal BuyIn { get; set; }

    public Decimal Fee { get; set; }

    public TimeSpan LevelLength { get; set; }

    public Decimal JackpotAmount { get; set; }

    public BLBaseGUID JackpotId { get; set; }

    public Decimal JackpotFee { get; set; }

    public BLBaseGUID PayoutTableId { get; set; }

    public int? ShowRecentWinnersMinMultiplier { get; set; }

    public bool AllowCash { get; set; }

    public bool AllowCompPoints { get; set; }

    public bool AllowTournamentMoney { get; set; }

    public bool AllowTournamentTickets { get; set; }

    public TicketsSettings TicketsSettings { get; set; }

    public BLBaseGUID BlindStructureId { get; set; }

    public BLBaseGUID PointsStructureId { get; set; }

    public Decimal ChipsPerPlayer { get; set; }

    public int MaxEntriesPerPlayer { get; set; }

    public TimeSpan ActionTimeOut { get; set; }

    public TimeSpan AdditionalTimeBank { get; set; }

    public TimeSpan PlayerTimeBank { get; set; }

    public TimeSpan SeatingPeriod { get; set; }

    public BLBaseGUID WalletId { get; set; }

    public PocketType? PocketType { get; set; }

    public BLBaseGUID Status { get; set; }

    public bool EnableNow { get; set; }

    public BLDealMakingSettings DealMakingSettings { get; set; }

    public BLBaseGUID BlindPosition { get; set; }

    /// <summary>
    /// Computed on each read and never stored: BuyIn 10, Fee 1, JackpotFee 0.5 and BountyJackpotFee
    /// 0.25 give 11.75. It has no setter, so changing the cost means changing one of the four
    /// parts.
    /// </summary>
    public Decimal TotalCost => this.BuyIn + this.Fee + this.JackpotFee + this.BountyJackpotFee;

    public ServerConstants.TourneyTypes TourneyType { get; set; }

    public BLBaseGUID RoyaltyType { get; set; }

    public BLBaseGUID ScoringType { get; set; }

    public BLBaseGUID FantasyType { get; set; }

    public TimeSpan FirstStreetTimeout { get; set; }

    public TimeSpan NextStreetTimeout { get; set; }

    public TimeSpan FantasyTimeout { get; set; }

    public TeenPattiGameParams TeenPattiGameParams { get; set; }

    public BLBaseGUID BountyJackpotId { get; set; }

    public bool Flipout { get; set; }

    public bool AllInOrFold { get; set; }

    public Decimal BountyJackpotFee { get; set; }

    public BombPotSettings BombPotSettings { get; set; }

    /// <summary>
    /// Builds one caption and one description per setting name, in input order and tagged with that
    /// name's language code, so entry i of both lists comes from settingNames[i]. Two names with
    /// the same language stay as separate entries, and an empty list leaves both lists empty.
    /// </summary>
    void SetNames(IReadOnlyList<TournamentSettingName> settingNames)
    {
      if (settingNames == null)
        throw new ArgumentNullException(nameof (settingNames));
      List<BLLocalizedString> newCaptions = settingNames.Select(setting => new BLLocalizedString(setting.LanguageCode)
      {
        Text = setting.Name
      }).ToList();
      List<BLLocalizedString> newDescriptions = settingNames.Select(setting => new BLLocalizedString(setting.LanguageCode)
      {
        Text = setting.Description
      }).ToList();
      // Both new lists are built before either field is cleared, so an exception while projecting
      // the names leaves the old captions and descriptions untouched.
      this.captions.Clear();
      this.captions.AddRange(newCaptions);
      this.descriptions.Clear();
      this.descriptions.AddRange(newDescriptions);
    }
  }
}
