/*
 * Field settings for one block type inside TQuickSeatCategoryConfig: three TGuid arrays for
 * enabled, default and settable choices.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatBlockConfig: TBaseTransportObject
    {
        public TGuid blockType;
        public TGuid[] defaultAllowToChoose;
        public TGuid[] enabledFields;
        public TGuid[] settableAllowToChoose;
    }
}
