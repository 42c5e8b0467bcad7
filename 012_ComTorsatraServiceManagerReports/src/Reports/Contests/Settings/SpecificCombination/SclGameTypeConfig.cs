/*
 * Builds the card-combination settings of one poker game type from its transport form. The
 * constructor looks up the game type's display name in the session data cache for the given server
 * and indexes the combinations by Id. It also groups the combinations by name for selection lists
 * and copies the pocket card and deck flags and the betting rounds.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CardCombination;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CardCombination.Transport;
using CombinationId = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SpecificCombination
{
  class SclGameTypeConfig
  {
    public SclGameTypeConfig(TransportLayer.TSclGameTypeConfig transport, IServer server)
    {
      GameType = new BLBaseGUID(transport.gameType);

      GameTypeName = SessionDataCache.Instance[server].GamesConfig.PokerGameTypesDictionary[GameType];

      // ToDictionary throws if two combinations share an Id.
      Combinations = transport.combinations.Select(c => c.Create()).ToDictionary(c => c.Id);

      HasPocketCards = transport.hasPocketCards;
      DeckStartsFrom6 = transport.deckStartsFrom6;

      CombinationGroups = GetCombinationGroups(Combinations.Values.ToList());

      // A missing betting round list becomes an empty one, so callers can enumerate it without a
      // null check.
      SclBettingRounds = transport.bettingRounds?.Select(tBettingRound => new SclBettingRound(tBettingRound.name, tBettingRound.number)).ToList() ??
                         new List<SclBettingRound>();
    }

    private static
      IReadOnlyDictionary<string, IReadOnlyList<Combination>> GetCombinationGroups(
        IReadOnlyList<Combination> combinations)
    {
      var allCombinations = new Dictionary<string, List<Combination>>();

      foreach (Combination combination in combinations)
      {
        string combinationName;

        // The group is the text before the first comma, so "Pair, Aces" goes to "Pair". A name
        // without a comma goes to "Straight Flush" if it is "Royal Flush", and to "Combination"
        // otherwise.
        var combinationWords = combination.Name.Split(new[] { ',' });
        if (combinationWords.Length == 1)
          combinationName = combination.Name == "Royal Flush"
            ? "Straight Flush"
            : "Combination";
        else
          combinationName = combinationWords[0];

        if (!allCombinations.ContainsKey(combinationName))
          allCombinations.Add(combinationName, new List<Combination>());

        allCombinations[combinationName].Add(combination);
      }

      return allCombinations.ToDictionary(pair => pair.Key, pair => (IReadOnlyList<Combination>)pair.Value);
    }

    public CombinationId GameType { get; }

    public string GameTypeName { get; }

    public IReadOnlyDictionary<BLBaseGUID, Combination> Combinations { get; }

    public IReadOnlyDictionary<string, IReadOnlyList<Combination>> CombinationGroups { get; }

    public bool HasPocketCards { get; }

    public bool DeckStartsFrom6 { get; }

    public IReadOnlyList<SclBettingRound> SclBettingRounds { get; }
  }
}
