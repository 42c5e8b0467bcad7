/*
 * Editor view model for a get-specific-combination mission. Combination and betting-round editing
 * is delegated to an injected CardsCombinationBettingRoundViewModel. The private
 * SelectedCombination passes straight through to that child, game type changes and read-only state
 * are forwarded to it, and SetMission and SaveMission call its SetData and Save. The
 * player-must-win and showdown flags are held locally as change-notifying properties. Init sets
 * the combinations count to 1 once the base class has initialised.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SpecificCombination;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GetSpecificCombination.View
{
   internal class GetSpecificCombinationMissionDetailsViewModel : PokerTablesCardsCombinationMissionDetailsViewModel<GetSpecificCombinationMission>
   {
      public GetSpecificCombinationMissionDetailsViewModel( [NotNull] CardsCombinationBettingRoundViewModel cardsCombinationBettingRoundViewModel, [NotNull] PokerTablesFilterViewModel pokerTablesFilterViewModel, BLSessionData sessionData ) :
         base( pokerTablesFilterViewModel, sessionData )
      {
         // The child view model is stored once and never replaced. Every combination read, write,
         // save and load goes through it.
         CardsCombinationBettingRoundViewModel = cardsCombinationBettingRoundViewModel;
      }

      public CardsCombinationBettingRoundViewModel CardsCombinationBettingRoundViewModel { get; }

      /// <summary>
      /// This property has no backing field. Reads and writes go straight to the child, so the
      /// selected combination exists only there.
      /// </summary>
      private BLBaseGUID SelectedCombination
      {
         get => CardsCombinationBettingRoundViewModel.SelectedCombination;
         set => CardsCombinationBettingRoundViewModel.SelectedCombination = value;
      }

      private bool playerMustWin;
      public bool PlayerMustWin
      {
         get => playerMustWin;
         set => this.SetPropertyValue( ref playerMustWin, value, nameof(PlayerMustWin) );
      }

      private bool playerMustGoToShowdown;
      public bool PlayerMustGoToShowdown
      {
         get => playerMustGoToShowdown;
         set => this.SetPropertyValue( ref playerMustGoToShowdown, value, nameof(PlayerMustGoToShowdown) );
      }

      protected override void GameTypeChanged( [NotNull] SclGameTypeConfig gameConfig )
      {
         // Hands the base class's SelectedGameType and the new game config to the child view
         // model.
         CardsCombinationBettingRoundViewModel.GameTypeChanged( SelectedGameType, gameConfig );
      }

      public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_GET_COMBINATION_START;

      public override void Init( MissionBasedContestBean bean )
      {
         base.Init( bean );
         // Runs after base.Init, so whatever count the base class set is replaced, and a newly
         // opened editor shows 1.
         CombinationsNumber = 1;
      }

      public override void SetReadOnly( bool isReadonly )
      {
         base.SetReadOnly( isReadonly );
         // The child keeps its own read-only state, so it is set together with the base view
         // model's.
         CardsCombinationBettingRoundViewModel.SetReadOnly( isReadonly );
      }

      protected override GetSpecificCombinationMission CreateMission( IReadOnlyList<MissionName> names )
      {
         // The combination GUID is read from the child through SelectedCombination.
         return new GetSpecificCombinationMission( names, SelectedGameType, CombinationsNumber, SelectedCombination );
      }

      protected override void SetMission( GetSpecificCombinationMission mission )
      {
         base.SetMission( mission );
         // The combination is pushed to the child first. SetData then receives the whole mission,
         // which implements ICardsCombinationBettingRound.
         SelectedCombination = mission.Combination;
         CardsCombinationBettingRoundViewModel.SetData( mission );
         PlayerMustWin = mission.PlayerMustWin;
         PlayerMustGoToShowdown = mission.PlayerMustGoToShowdown;
      }

      protected override void SaveMission( GetSpecificCombinationMission mission )
      {
         base.SaveMission( mission );
         mission.Combination = SelectedCombination;
         // The child writes its own part into the mission, after Combination has been copied from
         // it.
         CardsCombinationBettingRoundViewModel.Save( mission );
         mission.PlayerMustWin = PlayerMustWin;
         mission.PlayerMustGoToShowdown = PlayerMustGoToShowdown;
      }
   }
}
