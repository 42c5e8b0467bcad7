/*
 * Mission model for playing hands at poker tables. It holds a required hands count and six
 * independent flags, and MissionType is fixed. The HandsNumber setter throws TorsatraException for
 * zero. Because the constructor assigns through that setter, a zero count fails at construction as
 * well.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.Name;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.PlayHands
{
   internal class PlayHandsMission : PokerTablesMission
   {
      private int handsNumber;

      public PlayHandsMission( [NotNull] IReadOnlyList<MissionName> names, int handsNumber ) : base( names )
      {
         HandsNumber = handsNumber;
      }

      public override MissionType MissionType => MissionType.PlayHands;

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
      public bool HandsMustBeWinInRow { get; set; }
      public bool PlayerMustPlaceBet { get; set; }
      public bool PlayerMustPlaceBetOnAllStreets { get; set; }
      public bool PlayerMustShowdown { get; set; }
      public bool PlayerMustWin { get; set; }
   }
}
