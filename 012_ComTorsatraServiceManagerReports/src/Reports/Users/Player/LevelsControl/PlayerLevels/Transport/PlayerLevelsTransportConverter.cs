/*
 * Turns lists of player levels into transport arrays and wraps a level built from transport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Transport
{
   internal class PlayerLevelsTransportConverter

   {
      /// <summary>
      /// The constructor is private. It builds the level through LevelTransportConverter.Create.
      /// </summary>
      private PlayerLevelsTransportConverter(TCompPointsLevel transport, IServer server)
      {
         CompPointsLevel = LevelTransportConverter.Create(transport, server);
      }

      public CompPointsLevel CompPointsLevel { get; }

      /// <summary>
      /// The result keeps the list's order, one transport per level. A null list makes Select throw
      /// ArgumentNullException.
      /// </summary>
      public static TCompPointsLevel[] ConverToTransport(IReadOnlyList<CompPointsLevel> compPointsLevel)
      {
         return compPointsLevel.Select(level => level.CreateTransport()).ToArray();
      }
   }
}
