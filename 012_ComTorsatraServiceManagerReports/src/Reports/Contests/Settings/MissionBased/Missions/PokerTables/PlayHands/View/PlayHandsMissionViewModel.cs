/*
 * Editor view model for a play-hands mission. Three view names differ from the model:
 * SingleSession maps to InSingleEvent, PlaceBetOrPostBlinds to PlayerMustPlaceBet, and PlayerWin
 * to PlayerMustWin. Setters keep the flags consistent: clearing PlaceBetOrPostBlinds clears
 * PlayerMustPlaceBetOnAllStreets, clearing PlayerWin clears HandsMustBeWinInRow, and setting
 * HandsMustBeWinInRow sets SingleSession. PlayerWin also drives hint visibility. Because of these
 * side effects, the order of the assignments in SetMission affects the loaded state.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.View;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.PlayHands.View
{
   internal class PlayHandsMissionViewModel : PokerTablesMissionDetailsViewModel<PlayHandsMission>
   {
      private int handsNumber;
      private bool singleSession;
      private bool placeBetOrPostBlinds;
      private bool playerWin;
      private bool playerMustPlaceBetOnAllStreets;
      private bool handsMustBeWinInRow;
      private bool playerMustShowdown;

      public PlayHandsMissionViewModel( [NotNull] PokerTablesFilterViewModel pokerTablesFilterViewModel ) : base( pokerTablesFilterViewModel )
      {
      }

      public int HandsNumber
      {
         get => handsNumber;
         set => this.SetPropertyValue( ref handsNumber, value, nameof(HandsNumber) );
      }

      public bool SingleSession
      {
         get => singleSession;
         set => this.SetPropertyValue( ref singleSession, value, nameof(SingleSession) );
      }

      public bool PlaceBetOrPostBlinds
      {
         get => placeBetOrPostBlinds;
         set
         {
            // Acts only on an actual change to false. The all-streets option is not allowed to
            // stay on once betting is no longer required.
            if (this.SetPropertyValue( ref placeBetOrPostBlinds, value, nameof(PlaceBetOrPostBlinds) ))
            {
               if (!value)
               {
                  PlayerMustPlaceBetOnAllStreets = false;
               }
            }
         }
      }

      public bool PlayerWin
      {
         get => playerWin;
         set
         {
            if (this.SetPropertyValue( ref playerWin, value, nameof(PlayerWin) ))
            {
               if (!value)
               {
                  // Clearing the win-in-row flag does not touch SingleSession, because
                  // HandsMustBeWinInRow only has a side effect when it is set to true.
                  HandsMustBeWinInRow = false;
               }
               SetHintVisibility( value );
            }
         }
      }

      public bool HandsMustBeWinInRow
      {
         get => handsMustBeWinInRow;
         set
         {
            // Example: setting HandsMustBeWinInRow from false to true also sets SingleSession to
            // true. Setting it back to false leaves SingleSession on.
            if (this.SetPropertyValue( ref handsMustBeWinInRow, value, nameof(HandsMustBeWinInRow) ))
            {
               if (value)
               {
                  SingleSession = true;
               }
            }
         }
      }

      public bool PlayerMustPlaceBetOnAllStreets
      {
         get => playerMustPlaceBetOnAllStreets;
         set => this.SetPropertyValue( ref playerMustPlaceBetOnAllStreets, value, nameof(PlayerMustPlaceBetOnAllStreets) );
      }

      public bool PlayerMustShowdown
      {
         get => playerMustShowdown;
         set => this.SetPropertyValue( ref playerMustShowdown, value, nameof(PlayerMustShowdown) );
      }

      public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_PLAY_HANDS_START;

      protected override PlayHandsMission CreateMission( IReadOnlyList<MissionName> names )
      {
         return new PlayHandsMission( names, HandsNumber );
      }

      protected override void SetMission( PlayHandsMission mission )
      {
         base.SetMission( mission );
         HandsNumber = mission.HandsNumber;
         // SingleSession is loaded before HandsMustBeWinInRow. A mission with InSingleEvent false
         // and HandsMustBeWinInRow true therefore ends with SingleSession true.
         SingleSession = mission.InSingleEvent;
         HandsMustBeWinInRow = mission.HandsMustBeWinInRow;
         // PlaceBetOrPostBlinds is loaded before PlayerMustPlaceBetOnAllStreets, so the stored
         // all-streets value is what remains.
         PlaceBetOrPostBlinds = mission.PlayerMustPlaceBet;
         PlayerMustPlaceBetOnAllStreets = mission.PlayerMustPlaceBetOnAllStreets;
         PlayerMustShowdown = mission.PlayerMustShowdown;
         // PlayerWin is loaded last. Example: if the editor held PlayerWin true and the mission
         // has PlayerMustWin false, this change clears the HandsMustBeWinInRow value loaded above.
         PlayerWin = mission.PlayerMustWin;
      }

      protected override void SaveMission( PlayHandsMission mission )
      {
         base.SaveMission( mission );
         mission.HandsNumber = HandsNumber;
         mission.InSingleEvent = SingleSession;
         mission.HandsMustBeWinInRow = HandsMustBeWinInRow;
         mission.PlayerMustPlaceBet = PlaceBetOrPostBlinds;
         mission.PlayerMustPlaceBetOnAllStreets = PlayerMustPlaceBetOnAllStreets;
         mission.PlayerMustShowdown = PlayerMustShowdown;
         mission.PlayerMustWin = PlayerWin;
      }

      protected override IEnumerable<ValidationError> ValidateProperty( string propertyName )
      {
         // Only the exact value zero is reported, and only when the property being validated is
         // HandsNumber.
         if (propertyName == nameof(HandsNumber) && HandsNumber == 0)
         {
            yield return new ValidationError( Resources.VALUE_MUST_BE_POSITIVE );
         }
      }
   }
}
