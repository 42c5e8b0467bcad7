/*
 * Names a category, lists its allowed block types and holds an array of TQuickSeatBlockConfig,
 * each with its own blockType.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatCategoryConfig: TIdentifiableTransportObject
    {
        public TGuid[] allowedBlockTypes;
        public TQuickSeatBlockConfig[] blockConfigs;
        public string name;
    }
}
