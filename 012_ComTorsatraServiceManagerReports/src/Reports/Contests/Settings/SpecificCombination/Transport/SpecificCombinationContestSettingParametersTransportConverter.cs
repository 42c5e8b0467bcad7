/*
 * Converts specific-combination contest settings in both directions between the transport type and
 * the editor's parameters object. Create builds the parameters and copies the pocket card details
 * only when the transport says they are required. CreateTransport writes every pocket card field
 * back from the PocketCardsCombination.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SpecificCombination.Transport
{
  static class SpecificCombinationContestSettingParametersTransportConverter
  {
    public static SpecificCombinationContestSettingParameters Create(this TSclParameters transport)
    {
      var parameters = new SpecificCombinationContestSettingParameters(
        TLConverterBase.GetBaseGUID(transport.gameType),
        TLConverterBase.GetBaseGUID(transport.combination),
        transport.minThreeActivePlayers,
        TLConverter.GetDecimal(transport.minRake))
                                                     {
                                                       PlayerMustGoToShowdown = transport.playerMustGoToShowdown,
                                                       BettingRound = transport.bettingRound
      };

      // Without this flag, the pocket card fields in the transport are ignored and the combination
      // keeps its initial state.
      if (transport.combinationMustIncludePocketCards)
      {
        parameters.PocketCardsCombination.SetPocketCards(
          transport.pocketCard1,
          transport.pocketCard2,
          transport.pocketCardsPaired,
          transport.pocketCardsSuited);
      }

      return parameters;
    }

    public static TSclParameters CreateTransport(this SpecificCombinationContestSettingParameters parameters)
    {
      var pokerCombination = parameters.PocketCardsCombination;
      // All pocket card fields are written whatever their state, and
      // combinationMustIncludePocketCards comes from the object, so on a later Create the cards
      // are applied only if that flag is set.
      return new TSclParameters
             {
               gameType = TLConverter.PrepareGuid(parameters.GameType),
               combination = TLConverter.PrepareGuid(parameters.Combination),

               combinationMustIncludePocketCards = pokerCombination.CombinationMustIncludePocketCards,
               pocketCard1 = pokerCombination.PocketCard1,
               pocketCard2 = pokerCombination.PocketCard2,
               pocketCardsSuited = pokerCombination.PocketCardsSuited,
               pocketCardsPaired = pokerCombination.PocketCardsPaired,

               playerMustGoToShowdown = parameters.PlayerMustGoToShowdown,
               minThreeActivePlayers = parameters.MinThreeActivePlayers,
               minRake = TLConverter.PrepareDecimal(parameters.MinRake),
               bettingRound = parameters.BettingRound
             };
    }
  }
}
