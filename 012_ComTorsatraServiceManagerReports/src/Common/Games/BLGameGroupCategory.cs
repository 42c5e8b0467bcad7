/*
 * Holds a game group category's GUID, name and meta type, each read once from its transport object
 * when constructed and exposed through read-only properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Games
{
    public class BLGameGroupCategory
    {
        private readonly BLBaseGUID guid;
        private readonly GameMetaType gameMetaType;
        private readonly string name;
       
        public BLGameGroupCategory(TGameGroupCategory transport, BLGameMetaTypes gameMetaTypes)
        {
            guid = transport.guid.GetBaseGUID();
            // The meta type GUID is mapped to the GameMetaType enum through a converter built from
            // the supplied meta types, in the same way as game models.
            gameMetaType = new GameMetaTypeEnumConverter(gameMetaTypes).CreateEnum(transport.gameMetaType.GetBaseGUID());
            name = transport.name;
        }

        public BLBaseGUID Guid => guid;
        public GameMetaType GameMetaType => gameMetaType;
        public string Name => name;
    }
}
