/*
 * Mission model for going all-in at cash tables. It holds a required hands count and four option
 * flags, and MissionType is fixed. The HandsNumber setter throws TorsatraException for zero.
 * Because the constructor assigns through that setter, a zero count also fails at construction:
 * new GoAllInAtCashTablesMission(names, 0) throws.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.GoAllInAtCashTables
{
   internal class GoAllInAtCashTablesMission : PokerTablesMission
   {
      private int handsNumber;

      public GoAllInAtCashTablesMission( [NotNull] IReadOnlyList<MissionName> names, int handsNumber ) : base( names )
      {
         HandsNumber = handsNumber;
      }

      public override MissionType MissionType => MissionType.GoAllInAtCashTables;

      public int HandsNumber
      {
         get => handsNumber;
         set
         {
            // Only zero is rejected here. Any other int value is stored as given.
            if (value == 0)
            {
               throw new TorsatraException( "HandsNumber cant be zero" );
            }
            handsNumber = value;
         }
      }

      public bool InSingleEvent { get; set; }
      public bool MustBeLowerChances { get; set; }
      public bool MustShowdown { get; set; }
      public bool PlayerMustWin { get; set; }
   }
}
