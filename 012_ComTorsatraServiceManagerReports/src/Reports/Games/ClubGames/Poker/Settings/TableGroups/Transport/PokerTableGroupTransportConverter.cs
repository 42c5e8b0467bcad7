/*
 * Converts poker table group settings between the transport shape (TPokerTableGroup) exchanged
 * with a server and the PokerTableGroupSetting model used by the reports. The protected
 * constructor reads the transport settings together with the server's cached session constants and
 * games configuration. It builds the model's common fields, then fills either the poker or the
 * Chinese poker fields according to the game's meta type. CreateTransport goes the other way: it
 * writes the model's fields for both game families into a new TPokerTableGroupSettings, turning
 * time spans into whole milliseconds and ids, money and strings into their transport forms. A
 * PokerTableAttributeEnumConverter built from BLPokerTableAttributes maps between attribute ids
 * and PokerTableAttribute values in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game.TeenPattiSettingMaximum;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups.Transport
{
  internal class PokerTableGroupTransportConverter
  {
    /// <summary>
    /// Protected, so instances come only from this class or a derived one; the converted model is
    /// read back through PokerTableGroupSetting.
    /// </summary>
    protected PokerTableGroupTransportConverter(TPokerTableGroup tableGroup, IServer server)
    {
      TPokerTableGroupSettings settings = tableGroup.settings;
      // The session cache is indexed by server; its constants supply the attribute catalogue and
      // its games config supplies the game definition used below.
      var sessionData = SessionDataCache.Instance[server];
      BLPokerTableAttributes pokerTableAttributes = sessionData.Constants.PokerTableAttributes;
      // The game is looked up by settings.gameName, and its meta type later decides which
      // game-specific fields are copied, so this relies on the name being a key of the games
      // dictionary.
      BLBaseGame blBaseGame = sessionData.GamesConfig.GamesDictionary[settings.gameName];
      // Keys each localized name by the language object created from its entry; ToDictionary
      // throws if two entries produce equal keys.
      var names = settings.names.ToDictionary(name => name.language.Create(), name => name.value);

      // The dictionary keeps every language, while Name holds the one string localized for this
      // server. Timebanks arrive as milliseconds, e.g. initialTimeBank 30000 becomes a 30-second
      // TimeSpan, and min and max buy-in are merged into one range.
      PokerTableGroupSetting = new PokerTableGroupSetting(names)
      {
        Id = settings.guid.GetBaseGUID(),
        SharedType = settings.shareType.GetBaseGUID(),
        RakeStructureId = settings.rakeStructureId.GetBaseGUID(),
        Name = settings.names.GetLocalizedString(server),
        AccessRuleId = settings.accessRule.GetBaseGUID(),
        HideTable = settings.hideIfPlayerDoesntPassRule,
        ReconnectionAccessRuleId = settings.reconnectionAccessRule.GetBaseGUID(),
        GameName = settings.gameName,
        Seats = settings.seats,
        InitialTimeBank = TimeSpan.FromMilliseconds(settings.initialTimeBank),
        AdditionalTimeBank = TimeSpan.FromMilliseconds(settings.additionalTimeBank),
        BuyIn = TLConverter.GetDecimalRange(settings.minBuyIn, settings.maxBuyIn),
        Cap = TLConverter.GetDecimal(settings.cap),
        MinOpenTables = settings.minOpenTables,
        MaxOpenTables = settings.maxOpenTables,
        MinAvailableTables = settings.minAvailableTables,
        Password = settings.password,
        ChatAccessibility = settings.chatAccessibility.GetBaseGUID(),
        Active = settings.active,
        MaxEntries = settings.maxEntries
      };

      // Tags and attributes are optional on the transport; when either is null the model keeps
      // whatever its constructor set up.
      if (settings.tags != null)
      {
        PokerTableGroupSetting.SetTags(settings.tags);
      }

      if (settings.attributes != null)
      {
        // Maps the transport attribute ids to PokerTableAttribute values using the server's
        // attribute catalogue.
        IReadOnlyList<PokerTableAttribute> pokerTableAttributeList = new PokerTableAttributeEnumConverter(pokerTableAttributes)
                                                                     .CreateEnumList(settings.attributes);
        PokerTableGroupSetting.SetPokerTableAttributes(pokerTableAttributeList);
      }

      // Only the Poker and ChinesePoker meta types are accepted; any other meta type ends
      // construction with a TorsatraException that includes the settings.
      switch (blBaseGame.GameMetaType)
      {
        case GameMetaType.Poker:
          PokerTableGroupSetting.TimeToLayoutCards = settings.timeToLayoutCards;
          PokerTableGroupSetting.JackpotName = settings.jackpotName;
          PokerTableGroupSetting.MaxEntryPerPlayer = settings.maxEntriesPerPlayer;
          // actionTimeout is in milliseconds, e.g. 15000 becomes a 15-second TimeSpan.
          PokerTableGroupSetting.ActionTimeout = TimeSpan.FromMilliseconds(settings.actionTimeout);
          // Low and high stake are combined into a single range, the same way as buy-in.
          PokerTableGroupSetting.Stake = TLConverter.GetDecimalRange(settings.lowStake, settings.highStake);
          PokerTableGroupSetting.Ante = TLConverter.GetDecimal(settings.ante);
          PokerTableGroupSetting.AnteForAllMixedGames = settings.anteForAllMixedGames;
          PokerTableGroupSetting.JackpotId = settings.jackpotId.GetBaseGUID();
          PokerTableGroupSetting.AllInCashoutFee = TLConverter.GetDecimal(settings.allInCashoutFee);
          PokerTableGroupSetting.BlindPosition = settings.blindPosition.GetBaseGUID();
          // Teen patti params are always created for poker games, whether or not the game uses
          // them.
          PokerTableGroupSetting.TeenPattiGameParams = new TeenPattiGameParams(settings.teenPattiGameParams);
          // Bomb pot settings are optional; a null value on the transport leaves the model's value
          // null.
          PokerTableGroupSetting.BombPotSettings = settings.bombPotSettings != null ? BombPotSettingsTransportConverter.Create(settings.bombPotSettings) : null;
          break;
        case GameMetaType.ChinesePoker:
          PokerTableGroupSetting.PointScore = TLConverter.GetDecimal(settings.pointScore);
          PokerTableGroupSetting.ScoringType = settings.scoringType.GetBaseGUID();
          PokerTableGroupSetting.RoyaltyType = settings.royaltyType.GetBaseGUID();
          PokerTableGroupSetting.FantasyType = settings.fantasyType.GetBaseGUID();
          // Chinese poker timeouts go through TLConverter.GetTimeSpan, while the poker timeouts
          // above are converted from milliseconds directly.
          PokerTableGroupSetting.FantasyTimeout = TLConverter.GetTimeSpan(settings.fantasyTimeout);
          PokerTableGroupSetting.FirstStreetTimeout = TLConverter.GetTimeSpan(settings.firstStreetTimeout);
          PokerTableGroupSetting.NextStreetTimeout = TLConverter.GetTimeSpan(settings.nextStreetTimeout);
          break;
        default:
          throw new TorsatraException($"Unsupported table group: {settings}");
      }
    }

    /// <summary>
    /// Set once in the constructor and holds the model built from the transport.
    /// </summary>
    public PokerTableGroupSetting PokerTableGroupSetting { get; }

    /// <summary>
    /// Builds the transport without consulting the games config, so poker and Chinese poker fields
    /// are all written whatever the game's meta type.
    /// </summary>
    public static TPokerTableGroup CreateTransport(PokerTableGroupSetting pokerTableGroupSetting,
                                                   BLPokerTableAttributes pokerTableAttributes,
                                                   BLSharedTypes sharedTypes)
    {
      var settings = new TPokerTableGroupSettings
      {
        attributes = TLConverter.PrepareGuidArray(new PokerTableAttributeEnumConverter(pokerTableAttributes)
                                                  .CreateIdsList(pokerTableGroupSetting.PokerTableAttributes)),
        active = pokerTableGroupSetting.Active,
        gameName = pokerTableGroupSetting.GameName,
        cap = TLConverter.PrepareMoney(pokerTableGroupSetting.Cap),
        minOpenTables = pokerTableGroupSetting.MinOpenTables,
        maxOpenTables = pokerTableGroupSetting.MaxOpenTables,
        minAvailableTables = pokerTableGroupSetting.MinAvailableTables,
        shareType = TLConverter.PrepareGuid(sharedTypes.Local)
      };

      // Copies Names into a plain dictionary before handing it to PrepareLocalizedStrings.
      var names = pokerTableGroupSetting.Names.ToDictionary(name => name.Key, name => name.Value);

      settings.names = TLConverter.PrepareLocalizedStrings(names);
      settings.seats = pokerTableGroupSetting.Seats;
      // The int cast truncates toward zero, e.g. 1500.7 ms is sent as 1500.
      settings.initialTimeBank = (int) pokerTableGroupSetting.InitialTimeBank.TotalMilliseconds;
      settings.additionalTimeBank = (int) pokerTableGroupSetting.AdditionalTimeBank.TotalMilliseconds;
      settings.accessRule = TLConverter.PrepareGuid(pokerTableGroupSetting.AccessRuleId);
      settings.hideIfPlayerDoesntPassRule = pokerTableGroupSetting.HideTable;
      settings.reconnectionAccessRule = TLConverter.PrepareGuid(pokerTableGroupSetting.ReconnectionAccessRuleId);
      settings.chatAccessibility = TLConverter.PrepareGuid(pokerTableGroupSetting.ChatAccessibility);
      settings.rakeStructureId = TLConverter.PrepareGuid(pokerTableGroupSetting.RakeStructureId);
      settings.password = TLConverter.PrepareString(pokerTableGroupSetting.Password);
      // An empty tag collection is sent as null rather than as an empty array, and the constructor
      // skips null tags when reading back.
      settings.tags = pokerTableGroupSetting.Tags.Any() ? pokerTableGroupSetting.Tags.ToArray() : null;
      // Stake and BuyIn may be null; the null-conditional then passes null to PrepareMoney for
      // both ends of the range.
      settings.highStake = TLConverter.PrepareMoney(pokerTableGroupSetting.Stake?.To);
      settings.lowStake = TLConverter.PrepareMoney(pokerTableGroupSetting.Stake?.From);
      settings.ante = TLConverter.PrepareMoney(pokerTableGroupSetting.Ante);
      settings.anteForAllMixedGames = pokerTableGroupSetting.AnteForAllMixedGames;
      settings.maxEntriesPerPlayer = pokerTableGroupSetting.MaxEntryPerPlayer;
      settings.actionTimeout = (int) pokerTableGroupSetting.ActionTimeout.TotalMilliseconds;
      settings.jackpotId = TLConverter.PrepareGuid(pokerTableGroupSetting.JackpotId);
      settings.allInCashoutFee = TLConverter.PrepareDecimal(pokerTableGroupSetting.AllInCashoutFee);
      settings.blindPosition = TLConverter.PrepareGuid(pokerTableGroupSetting.BlindPosition);
      settings.timeToLayoutCards = pokerTableGroupSetting.TimeToLayoutCards;
      settings.jackpotName = pokerTableGroupSetting.JackpotName;
      settings.minBuyIn = TLConverter.PrepareMoney(pokerTableGroupSetting.BuyIn?.From);
      settings.maxBuyIn = TLConverter.PrepareMoney(pokerTableGroupSetting.BuyIn?.To);
      settings.pointScore = TLConverter.PrepareMoney(pokerTableGroupSetting.PointScore);
      settings.scoringType = TLConverter.PrepareGuid(pokerTableGroupSetting.ScoringType);
      settings.royaltyType = TLConverter.PrepareGuid(pokerTableGroupSetting.RoyaltyType);
      settings.fantasyType = TLConverter.PrepareGuid(pokerTableGroupSetting.FantasyType);
      settings.fantasyTimeout = TLConverter.PrepareMilliseconds(pokerTableGroupSetting.FantasyTimeout);
      settings.firstStreetTimeout = TLConverter.PrepareMilliseconds(pokerTableGroupSetting.FirstStreetTimeout);
      settings.nextStreetTimeout = TLConverter.PrepareMilliseconds(pokerTableGroupSetting.NextStreetTimeout);

      settings.shareType = TLConverter.PrepareGuid(pokerTableGroupSetting.SharedType);
      settings.guid = TLConverter.PrepareGuid(pokerTableGroupSetting.Id);

      settings.attributes = TLConverter.PrepareGuidArray(new PokerTableAttributeEnumConverter(pokerTableAttributes)
                                                         .CreateIdsList(pokerTableGroupSetting.PokerTableAttributes));
      settings.active = pokerTableGroupSetting.Active;
      settings.gameName = pokerTableGroupSetting.GameName;
      settings.cap = TLConverter.PrepareMoney(pokerTableGroupSetting.Cap);
      settings.minOpenTables = pokerTableGroupSetting.MinOpenTables;
      settings.maxOpenTables = pokerTableGroupSetting.MaxOpenTables;
      settings.minAvailableTables = pokerTableGroupSetting.MinAvailableTables;
      settings.shareType = TLConverter.PrepareGuid(sharedTypes.Local);

      settings.seats = pokerTableGroupSetting.Seats;
      settings.initialTimeBank = (int) pokerTableGroupSetting.InitialTimeBank.TotalMilliseconds;
      settings.additionalTimeBank = (int) pokerTableGroupSetting.AdditionalTimeBank.TotalMilliseconds;
      settings.accessRule = TLConverter.PrepareGuid(pokerTableGroupSetting.AccessRuleId);
      settings.hideIfPlayerDoesntPassRule = pokerTableGroupSetting.HideTable;
      settings.reconnectionAccessRule = TLConverter.PrepareGuid(pokerTableGroupSetting.ReconnectionAccessRuleId);
      settings.chatAccessibility = TLConverter.PrepareGuid(pokerTableGroupSetting.ChatAccessibility);
      settings.rakeStructureId = TLConverter.PrepareGuid(pokerTableGroupSetting.RakeStructureId);
      settings.password = TLConverter.PrepareString(pokerTableGroupSetting.Password);
      settings.maxEntries = pokerTableGroupSetting.MaxEntries;
      // Teen patti params may be null here and are then sent as null, although the constructor
      // always creates them for poker games.
      settings.teenPattiGameParams = pokerTableGroupSetting.TeenPattiGameParams?.CreateTransport();
      settings.bombPotSettings = pokerTableGroupSetting.BombPotSettings != null ? BombPotSettingsTransportConverter.ConvertToTransport(pokerTableGroupSetting.BombPotSettings) : null;

      // The group guid is written both on the wrapper and inside settings, from the same Id.
      return new TPokerTableGroup { guid = TLConverter.PrepareGuid(pokerTableGroupSetting.Id), settings = settings };
    }
  }
}
