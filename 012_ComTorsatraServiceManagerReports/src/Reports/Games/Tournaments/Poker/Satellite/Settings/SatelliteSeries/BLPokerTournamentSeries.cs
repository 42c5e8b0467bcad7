/*
 * Holds a satellite series of tournament settings, each wrapped in a link that names the
 * tournament a ticket sends players up to and the one it sends them down to. A series is either
 * created empty for a server, or rebuilt from a transport object. The rebuild checks that every
 * tournament uses one wallet and one pocket, then wires the up and down targets by settings id.
 * Fixed payout tables are registered separately and looked up by payout table id. Register them
 * before Verify or transport conversion whenever a series holds ticket-by-prize-pool tournaments.
 * Converting back numbers each tournament by its list position and emits self, up and down links.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries {
  internal class BLPokerTournamentSeries : BLBaseLogicTransportable<TPokerTournamentSeries>, IBizObjectVerificator {
    #region Fields
    /// <summary>
    /// List order matters: a link's position becomes its tournament's NumberInSeries when the
    /// series is converted to transport.
    /// </summary>
    private readonly List<BLTournamentSeriesLink> links; 
    private readonly BLConstants constants;
    private BLBaseGUID walletId;
    private PocketType? pocketType;
    private readonly BLBaseGUID shareType;
    /// <summary>
    /// Keyed by table Guid. It must hold the table of every TicketsByPrizePool tournament before
    /// VerifyLink or CreateTransportLinks runs, or the indexer lookup throws KeyNotFoundException.
    /// </summary>
    private readonly IDictionary<BLBaseGUID, BLFixedPayoutTable> fixedPayoutTables; 
    #endregion

    #region Constructor
    /// <summary>
    /// A new series starts with no tournaments, a local share type, the session's default wallet
    /// type and the cash pocket.
    /// </summary>
    public BLPokerTournamentSeries(IServer server)
    {
      BLSessionData sessionData = SessionDataCache.Instance[server];
      constants = sessionData.Constants;
      links = new List<BLTournamentSeriesLink>();
      shareType = constants.SharedTypes.Local;
      fixedPayoutTables = new Dictionary<BLBaseGUID, BLFixedPayoutTable>();
      walletId = sessionData.DefaultWalletType.Guid;
      pocketType = PocketType.Cash;
    }

    /// <summary>
    /// Here walletId and pocketType start out null, so the first tournament sets both and every
    /// later tournament must match them or a TorsatraException is thrown.
    /// </summary>
    protected BLPokerTournamentSeries(TPokerTournamentSeries transport, IServer server) : base(transport)
    {
      BLSessionData sessionData = SessionDataCache.Instance[server];
      constants = sessionData.Constants;
      fixedPayoutTables = new Dictionary<BLBaseGUID, BLFixedPayoutTable>();
      // Maps each setting Guid to its link so the second pass can resolve link ends; Add throws if
      // two tournaments share a Guid.
      Dictionary<BLBaseGUID, BLTournamentSeriesLink> convertedTrnFromAndTrnToSettings = new Dictionary<BLBaseGUID, BLTournamentSeriesLink>(transport.tournaments.Length);
      links = new List<BLTournamentSeriesLink>(transport.tournaments.Length);

      foreach(TAbstractTournamentSettings tSetting in transport.tournaments)
      {
        // Throws for any settings type other than poker or Chinese poker.
        BLBaseTournamentSetting abstractTSetting = CreateTournamentSetting(tSetting, server);
        if (walletId != null)
        {
          if(!walletId.Equals(abstractTSetting.WalletId))
          {
            throw new TorsatraException("Satellite series tournaments must have same wallet");
          }
        }
        else
        {        
          walletId = new BLBaseGUID(abstractTSetting.WalletId);
        }

        if (pocketType != null)
        {
          if(!pocketType.Equals(abstractTSetting.PocketType))
          {
            throw new TorsatraException("Satellite series tournaments must have same pocket");
          }
        }
        else
        {        
          pocketType = abstractTSetting.PocketType;
        }

        BLTournamentSeriesLink bllink = new BLTournamentSeriesLink(abstractTSetting);
        links.Add(bllink);
        convertedTrnFromAndTrnToSettings.Add(abstractTSetting.Guid, bllink);
      }

      BLPayoutTicketTypes payoutSlotTypes = constants.PayoutTicketTypes;
      // Runs only after every tournament is converted, so a link may point to a tournament that
      // appears later in the array.
      foreach (TTournamentSeriesLink tLink in transport.links)
      {
        BLBaseGUID tPayoutType = new BLBaseGUID(tLink.slot);
        // Self links are not stored. CreateTransportLinks regenerates them from the payout table's
        // ContainsTiketOneSelf flag.
        if (tPayoutType.Equals(payoutSlotTypes.Self))
        {
          // Satellite to itself link
          continue;
        }

        BLBaseGUID fromTrnId = new BLBaseGUID(tLink.fromSettingsId);
        BLBaseGUID toTrnId = new BLBaseGUID(tLink.toSettingsId);
        // Throws KeyNotFoundException if a link names a tournament that is not in this series.
        BLTournamentSeriesLink from = convertedTrnFromAndTrnToSettings[fromTrnId];
        BLTournamentSeriesLink to = convertedTrnFromAndTrnToSettings[toTrnId];
        // Slot types other than Up, Down and Self are silently ignored.
        if (tPayoutType.Equals(payoutSlotTypes.Up))
        {
          from.UpTournamentSetting = to.CurrentTournamentSetting;
        }
        else if (tPayoutType.Equals(payoutSlotTypes.Down))
        {
          from.DownTournamentSetting = to.CurrentTournamentSetting;
        }
      }

      Name = transport.name;
      // The transported share type replaces the local default used by new series.
      shareType = TLConverterBase.GetBaseGUID(transport.shareType);
    }

    private static BLBaseTournamentSetting CreateTournamentSetting(TAbstractTournamentSettings tSetting, IServer server)
    {
      TPokerTournamentSettings pPokerTournamentSettings = tSetting as TPokerTournamentSettings;
      if (pPokerTournamentSettings != null)
      {
        return new BLPokerTournamentSettings(pPokerTournamentSettings, server);
      }
      TChinesePokerTournamentSettings pChinesePokerTournamentSetting = tSetting as TChinesePokerTournamentSettings;
      if (pChinesePokerTournamentSetting != null)
      {
        return new BLChinesePokerTournamentSetting(pChinesePokerTournamentSetting, server);
      }
      throw new TorsatraException("Unsupported type: " + tSetting);
    } 
    #endregion

    #region Public properties
    new public string Name { get; set; }

    public IReadOnlyCollection<BLTournamentSeriesLink> Links
    {
      get { return links.AsReadOnly(); }
    }

    public bool EnableSeries { get; set; }

    /// <summary>
    /// Returns null rather than an empty collection when there are no links; otherwise it returns a
    /// read-only snapshot list in link order.
    /// </summary>
    public ICollection<BLBaseTournamentSetting> Tournaments
    {
      get
      {
        if (links.Count == 0)
        {
          return null;
        }
        return links.Select(link => link.CurrentTournamentSetting).ToList().AsReadOnly();
      }
    }
    #endregion

    public void AddFixedPayoutTables(ICollection<BLFixedPayoutTable> payoutTables)
    {
      foreach (BLFixedPayoutTable t in payoutTables)
      {
        AddFixedPayoutTable(t);
      }
    }

    /// <summary>
    /// A table with an already registered Guid replaces the earlier one.
    /// </summary>
    public void AddFixedPayoutTable(BLFixedPayoutTable payoutTable)
    {
      fixedPayoutTables[payoutTable.Guid] = payoutTable;
    }

    public bool ContainsFixedPayoutTable(BLBaseGUID payoutTableId)
    {
      if (payoutTableId == null)
      {
        throw new ArgumentNullException("payoutTableId");
      }

      return fixedPayoutTables.ContainsKey(payoutTableId);
    }

    public void AddTournamentLink(BLTournamentSeriesLink link)
    {
      links.Add(link);
    }

    public void ReplaceTournamentSetting(BLBaseTournamentSetting oldSetting, BLBaseTournamentSetting newSetting)
    {
      foreach (BLTournamentSeriesLink link in links)
      {
        link.ReplaceTournamentSetting(oldSetting, newSetting);
      }
    }

    public BLBaseGUID GetWalletId()
    {
      return walletId;
    }

    public void SetWalletId(BLBaseGUID walletId)
    {
      this.walletId = walletId;
    }             

    public PocketType? GetPocketType()
    {
      return pocketType;
    }

    public void SetPocketId(PocketType? pocketType)
    {
      this.pocketType = pocketType;
    }	

    /// <summary>
    /// Links whose up target is the removed tournament are bridged to that tournament's own up
    /// target, while down targets pointing at it are cleared. For example, with A up to B and B up
    /// to C, deleting B leaves A up to C. Matching uses reference equality on the settings objects.
    /// </summary>
    public void DeleteTournamentLink(BLTournamentSeriesLink link)
    {
      foreach (BLTournamentSeriesLink trnLink in links)
      {
        if (trnLink.UpTournamentSetting == link.CurrentTournamentSetting)
        {
          trnLink.UpTournamentSetting = link.UpTournamentSetting;
        }
        if (trnLink.DownTournamentSetting == link.CurrentTournamentSetting)
        {
          trnLink.DownTournamentSetting = null;
        }
      }
      links.Remove(link);
    }

    /// <summary>
    /// Throws KeyNotFoundException if the tournament's payout table was never registered.
    /// </summary>
    public BLFixedPayoutTable GetFixedPayoutTable(BLTournamentSeriesLink link)
    {
      return fixedPayoutTables[link.CurrentTournamentSetting.PayoutTableId];
    }  

    public void SetDownTournamentSetting(BLTournamentSeriesLink link, BLBaseTournamentSetting downTournament)
    {
      link.DownTournamentSetting = downTournament;
    }

    /// <summary>
    /// Only the CashByPlace and CashProportionalToChips structure types count as float payout
    /// tables.
    /// </summary>
    private bool IsFloatPayoutTable(BLBaseGUID structureType)
    {
      BLPayoutStructureTypes structureTypes = constants.PayoutStructureTypes;
      return structureType.Equals(structureTypes.CashByPlace) ||
             structureType.Equals(structureTypes.CashProportionalToChips);
    }

    public bool IsFloatPayoutTable(BLBaseTournamentSetting tournamentSettings)
    {
      return IsFloatPayoutTable(tournamentSettings.PayoutTableType);
    }

    public void SetTicketUpTournamentSetting(BLTournamentSeriesLink link, BLBaseTournamentSetting upTournament)
    {
      link.UpTournamentSetting = upTournament;
    }

    /// <summary>
    /// Only TicketsByPrizePool and TicketsForSurviving tournaments are checked; any other structure
    /// type yields an empty list.
    /// </summary>
    private ICollection<string> VerifyLink(BLTournamentSeriesLink link)
    {
      List<string> errorList = new List<string>();
      BLPayoutStructureTypes structureTypes = constants.PayoutStructureTypes;
      BLBaseTournamentSetting currentTrn = link.CurrentTournamentSetting;
      BLBaseGUID structureType = currentTrn.PayoutTableType;
      BLBaseTournamentSetting upTrn = link.UpTournamentSetting;
      BLBaseTournamentSetting downTrn = link.DownTournamentSetting;

      // A prize-pool ticket table needs an up target if it has a ticket-up row, and a down target
      // if it has a ticket-down row.
      if (structureTypes.TicketsByPrizePool.Equals(structureType))
      {
        BLFixedPayoutTable tablet = fixedPayoutTables[currentTrn.PayoutTableId];
        if (upTrn == null && tablet.ContainsTiketUpRow)
        {
          errorList.Add(Resources.TICKET_UP_TOURNAMENT_MUST_BE_SELECTED + currentTrn.Name);
        }
        if (downTrn == null && tablet.ContainsTiketDownRow)
        {
          errorList.Add(Resources.TICKET_DOWN_TOURNAMENT_MUST_BE_SELECTED + currentTrn.Name);
        }
      }
      else if (structureTypes.TicketsForSurviving.Equals(structureType))
      {
        // A surviving-tickets tournament always needs an up target, and that target must not use
        // any knockout type.
        BLKnockoutType knockoutTypes = constants.KnockoutType;
        if (upTrn != null && !upTrn.KnockoutType.Equals(knockoutTypes.None))
        {
          errorList.Add(Resources.TIME_LIMITED_CANT_BE_SATELLITE_OF_KNOCKOUT);
        }
        if (upTrn == null)
        {
          errorList.Add(Resources.TICKET_UP_TOURNAMENT_MUST_BE_SELECTED + currentTrn.Name);
        }
      }
      return errorList;
    }

    /// <summary>
    /// A setting is editable when its status is unset, Virgin or Closed.
    /// </summary>
    public static bool IsTournamentSettingEditable(BLBaseTournamentSetting tournamentSetting)
    {
      TourneySettingStatus? status = tournamentSetting.Status;
      return status == null || status == TourneySettingStatus.Virgin || status == TourneySettingStatus.Closed;
    }

    #region IBizObjectVerificator
    /// <summary>
    /// An empty result means the series is valid. Otherwise it holds the name error and every
    /// link's errors, in link order.
    /// </summary>
    public ICollection<string> Verify()
    {
      List<string> errorList = new List<string>();
      if (StringUtils.IsTrimmedEmptyString(Name))
      {
        errorList.Add("Name" + Resources.CANT_BE_EMPTY);
      }
      foreach (BLTournamentSeriesLink link in links)
      {
        errorList.AddRange(VerifyLink(link));
      }
      return errorList;
    }
    #endregion

    #region BLBaseLogicTransportable members
    /// <summary>
    /// As a side effect, writes each tournament's list position into NumberInSeries. For example,
    /// three links get the numbers 0, 1 and 2. This must happen before the links are built, since
    /// CreateTransportLink reads NumberInSeries at both ends.
    /// </summary>
    protected override TPokerTournamentSeries ConverToTransport()
    {
      TAbstractTournamentSettings[] tournamentTransport = new TAbstractTournamentSettings[links.Count];
      int i = 0;
      foreach (BLTournamentSeriesLink link in links)
      {
        link.CurrentTournamentSetting.NumberInSeries = i;
        tournamentTransport[i] = link.CurrentTournamentSetting.CreateTransport();
        i++;
      }

      TTournamentSeriesLink[] transportLinks = links.SelectMany(CreateTransportLinks).ToArray();

      return new TPokerTournamentSeries
             {
               name = Name,
               links = transportLinks,
               shareType = TLConverter.PrepareGuid(shareType),
               tournaments = tournamentTransport
             };
    }

    private IList<TTournamentSeriesLink> CreateTransportLinks(BLTournamentSeriesLink link)
    {
      List<TTournamentSeriesLink> transportLinks = new List<TTournamentSeriesLink>();

      BLPayoutTicketTypes ticketTypes = constants.PayoutTicketTypes;
      BLBaseTournamentSetting fromTrn = link.CurrentTournamentSetting;
      // Live tournaments contribute no links at all, not even a self link.
      if (fromTrn.TourneyType == TourneyTypes.Live)
      {
        return transportLinks;
      }

      // A self link is emitted only for a TicketsByPrizePool tournament whose registered table
      // says it awards tickets to itself.
      if (fromTrn.PayoutTableType.Equals(constants.PayoutStructureTypes.TicketsByPrizePool)
          && fixedPayoutTables[fromTrn.PayoutTableId].ContainsTiketOneSelf)
      {
        transportLinks.Add(CreateTransportLink(fromTrn, fromTrn, ticketTypes.Self));
      }

      if (link.UpTournamentSetting == null && link.DownTournamentSetting == null)
      {
        return transportLinks;
      }

      if (link.UpTournamentSetting != null)
      {
        transportLinks.Add(CreateTransportLink(fromTrn, link.UpTournamentSetting, ticketTypes.Up));
      }
      if (link.DownTournamentSetting != null)
      {
        transportLinks.Add(CreateTransportLink(fromTrn, link.DownTournamentSetting, ticketTypes.Down));
      }
      
      return transportLinks;
    }

    private static TTournamentSeriesLink CreateTransportLink(BLBaseTournamentSetting currentTournamentSetting, BLBaseTournamentSetting toTournamentSetting, BLBaseGUID ticketType)
    {
      return new TTournamentSeriesLink
             {
               fromSettingsId = TLConverter.PrepareGuid(currentTournamentSetting.Guid),
               fromSettingsNumber = currentTournamentSetting.NumberInSeries,
               slot = TLConverter.PrepareGuid(ticketType),
               toSettingsId = TLConverter.PrepareGuid(toTournamentSetting.Guid),
               toSettingsNumber = toTournamentSetting.NumberInSeries
             };
    } 
    #endregion
  }
}
