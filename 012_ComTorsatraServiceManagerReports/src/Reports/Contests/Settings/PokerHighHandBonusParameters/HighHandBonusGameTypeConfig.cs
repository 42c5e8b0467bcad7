/*
 * Builds a read-only configuration for one poker game type from its transport form. It resolves
 * the game type id to a display name through the session cache for the given server and converts
 * each minimum combination through CombinationTransportConverter. The name is looked up once, in
 * the constructor, and never refreshed afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CardCombination;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CardCombination.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.PokerHighHandBonusParameters
{
  internal class HighHandBonusGameTypeConfig
  {
    public HighHandBonusGameTypeConfig( THhbGameTypeConfig transport, IServer server )
    {
      GameType = TLConverterBase.GetBaseGUID( transport.gameType );
      // Needs SessionDataCache to already hold game configuration for this server, because the
      // lookup runs inside the constructor.
      GameTypeName = SessionDataCache.Instance[ server ].GamesConfig.PokerGameTypesDictionary[ GameType ];
      
      MinCombinations = transport.minCombinations.Select(
        combination => { return CombinationTransportConverter.Create( combination ); } ).ToList();

      ShowBothPocketCardsFlag = transport.showBothPocketCardsFlag;
    }
    
    public BLBaseGUID GameType { get; }
    
    public string GameTypeName { get; }
    
    public IReadOnlyList<Combination> MinCombinations { get; }

    public bool ShowBothPocketCardsFlag { get; }
  }
}
