/*
 * View model for editing a bluff-at-cash-tables mission. It keeps the hands count and the
 * single-event flag as change-notifying properties. SetMission copies both from a mission after
 * the base class has loaded its part, and SaveMission writes them back after the base class has
 * saved. CreateMission builds a new mission from HandsNumber alone, and validation reports a hands
 * count of zero.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.View;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.BluffAtCashTables.View
{
   internal class BluffAtCashTablesMissionDetailsViewModel : PokerTablesMissionDetailsViewModel<BluffAtCashTablesMission>
   {
      private int handsNumber;
      private bool inSingleEvent;

      public BluffAtCashTablesMissionDetailsViewModel( [NotNull] PokerTablesFilterViewModel pokerTablesFilterViewModel ) : base( pokerTablesFilterViewModel )
      {
      }

      public bool InSingleEvent
      {
         get => inSingleEvent;
         set => this.SetPropertyValue( ref inSingleEvent, value, nameof(InSingleEvent) );
      }


      public int HandsNumber
      {
         get => handsNumber;
         set => this.SetPropertyValue( ref handsNumber, value, nameof(HandsNumber) );
      }

      public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_BLUFF_AT_CASH_TABLES;

      public override void Init( MissionBasedContestBean bean )
      {
         base.Init( bean );
         // Unlike the go-all-in editor, where the hint follows the player-win flag, this editor
         // turns the hint on every time it is initialised.
         SetHintVisibility( true );
      }

      protected override BluffAtCashTablesMission CreateMission( IReadOnlyList<Missions.Name.MissionName> names )
      {
         // Only the names and HandsNumber reach the constructor. InSingleEvent is written onto the
         // mission only by SaveMission.
         return new BluffAtCashTablesMission( names, HandsNumber );
      }

      protected override void SetMission( BluffAtCashTablesMission mission )
      {
         base.SetMission( mission );
         HandsNumber = mission.HandsNumber;
         InSingleEvent = mission.InSingleEvent;
      }

      protected override void SaveMission( BluffAtCashTablesMission mission )
      {
         base.SaveMission( mission );
         mission.HandsNumber = HandsNumber;
         mission.InSingleEvent = InSingleEvent;
      }

      protected override IEnumerable<ValidationError> ValidateProperty( string propertyName )
      {
         // Only the exact value zero is reported, and only when the property being validated is
         // HandsNumber. Any other property name yields an empty sequence.
         if (propertyName == nameof(HandsNumber) && HandsNumber == 0)
         {
            yield return new ValidationError( Resources.VALUE_MUST_BE_POSITIVE );
         }
      }
   }
}
