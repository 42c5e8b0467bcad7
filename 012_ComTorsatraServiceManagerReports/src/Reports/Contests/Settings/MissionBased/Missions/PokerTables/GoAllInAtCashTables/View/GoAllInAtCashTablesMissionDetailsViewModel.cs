/*
 * Editor view model for a go-all-in-at-cash-tables mission. It holds the count and flags as
 * change-notifying properties, copies them in from a mission in SetMission and out in SaveMission,
 * and reports a zero hands count. The PlayerWin setter couples the flags: turning it on forces
 * MustShowdown on, turning it off clears MustBeLowerChances, and the hint is shown only while it
 * is on.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.View;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GoAllInAtCashTables.View
{
   internal class GoAllInAtCashTablesMissionDetailsViewModel : PokerTablesMissionDetailsViewModel<GoAllInAtCashTablesMission>
   {
      private bool playerWin;

      public GoAllInAtCashTablesMissionDetailsViewModel( [NotNull] PokerTablesFilterViewModel pokerTablesFilterViewModel ) : base( pokerTablesFilterViewModel )
      {
      }

      public bool PlayerWin
      {
         get => playerWin;
         set
         {
            // The side effects run only when SetPropertyValue returns true. Assigning the value
            // PlayerWin already holds therefore leaves the other flags and the hint untouched.
            if (this.SetPropertyValue( ref playerWin, value, nameof(PlayerWin) ))
            {
               if (value)
               {
                  // Example: setting PlayerWin from false to true sets MustShowdown to true.
                  // MustBeLowerChances is left as it was.
                  MustShowdown = true;
               }
               else
               {
                  // Example: setting PlayerWin from true to false clears MustBeLowerChances.
                  // MustShowdown keeps its current value.
                  MustBeLowerChances = false;
               }
               SetHintVisibility( value );
            }
         }
      }

      private int handsNumber;

      public int HandsNumber
      {
         get => handsNumber;
         set => this.SetPropertyValue( ref handsNumber, value, nameof(HandsNumber) );
      }

      private bool mustBeLowerChances;

      public bool MustBeLowerChances
      {
         get => mustBeLowerChances;
         set => this.SetPropertyValue( ref mustBeLowerChances, value, nameof(MustBeLowerChances) );
      }

      private bool mustShowdown;

      public bool MustShowdown
      {
         get => mustShowdown;
         set => this.SetPropertyValue( ref mustShowdown, value, nameof(MustShowdown) );
      }

      private bool inSingleEvent;

      public bool InSingleEvent
      {
         get => inSingleEvent;
         set => this.SetPropertyValue( ref inSingleEvent, value, nameof(InSingleEvent) );
      }

      public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_GO_ALL_IN_AT_CASH_TABLES;

      protected override GoAllInAtCashTablesMission CreateMission( IReadOnlyList<Missions.Name.MissionName> names )
      {
         return new GoAllInAtCashTablesMission( names, HandsNumber );
      }

      protected override void SetMission( GoAllInAtCashTablesMission mission )
      {
         // PlayerWin is loaded before MustBeLowerChances and MustShowdown, so the mission's stored
         // values for those two replace anything PlayerWin's side effects set. Example:
         // PlayerMustWin true with MustShowdown false ends with MustShowdown false.
         base.SetMission( mission );
         HandsNumber = mission.HandsNumber;
         PlayerWin = mission.PlayerMustWin;
         MustBeLowerChances = mission.MustBeLowerChances;
         MustShowdown = mission.MustShowdown;
         InSingleEvent = mission.InSingleEvent;
      }

      protected override void SaveMission( GoAllInAtCashTablesMission mission )
      {
         base.SaveMission( mission );
         mission.HandsNumber = HandsNumber;
         mission.PlayerMustWin = PlayerWin;
         mission.MustBeLowerChances = MustBeLowerChances;
         mission.MustShowdown = MustShowdown;
         mission.InSingleEvent = InSingleEvent;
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
