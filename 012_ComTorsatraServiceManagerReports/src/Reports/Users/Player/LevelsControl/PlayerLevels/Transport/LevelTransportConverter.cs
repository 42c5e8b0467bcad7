/*
 * Converts a player level between the transport type and the CompPointsLevel model in both
 * directions. Nested parts are converted by their own types, and the names and descriptions go
 * through CompPointsLevelNameTransportConverter as a pair.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Transport
{
   internal static class LevelTransportConverter
   {
      /// <summary>
      /// Null requirements and null expirations stay null. Null benefits become an empty
      /// BLCompPointsLevelBenefits, so the Benefits of a built level are never null.
      /// </summary>
      public static CompPointsLevel Create(this TCompPointsLevel transport, IServer server)
      {
         return new CompPointsLevel(
            TLConverterBase.GetBaseGUID(transport.guid),
            transport.@default,
            transport.manual,
            transport.priority,
            transport.requirements != null ? new BLCompPointsLevelRequirements(transport.requirements, server) : null,
            transport.expirations != null ? new BLCompPointsLevelExpirations(transport.expirations, server) : null,
            transport.benefits != null ? new BLCompPointsLevelBenefits(transport.benefits, server) : new BLCompPointsLevelBenefits(),
            CompPointsLevelNameTransportConverter.CreateFromTransport(transport.name, transport.description))
         {
            ImageUrl = transport.pictureUrl,
            Image = transport.pictureBytes
         };
      }

      /// <summary>
      /// The picture bytes are sent only when the URL is null or empty. For example, a level with
      /// both a URL and bytes sends only the URL.
      /// </summary>
      public static TCompPointsLevel CreateTransport(this CompPointsLevel compPointsLevel)
      {
         TCompPointsLevel transport = new TCompPointsLevel
         {
            guid = TLConverter.PrepareGuid(compPointsLevel.Id),
            @default = compPointsLevel.IsDefault,
            priority = compPointsLevel.Priority,
            manual = compPointsLevel.Manual,
            pictureUrl = compPointsLevel.ImageUrl,
            pictureBytes = string.IsNullOrEmpty(compPointsLevel.ImageUrl) ? compPointsLevel.Image : null,
         };
         (transport.name, transport.description) =
            CompPointsLevelNameTransportConverter.CreateTransport(compPointsLevel.CompPointsLevelNames);
         // Requirements and expirations are set only when present, so otherwise the transport
         // fields keep their defaults.
         if (compPointsLevel.Requirements is not null)
            transport.requirements = compPointsLevel.Requirements.CreateTransport();
         if (compPointsLevel.Expirations is not null)
            transport.expirations = compPointsLevel.Expirations.CreateTransport();
         // Null benefits give null transport benefits. Create later turns that into empty
         // benefits, so a round trip changes null into empty.
         transport.benefits = compPointsLevel.Benefits?.CreateTransport();

         return transport;
      }
   }
}
