/*
 * Narrows the guids array inherited from TEntityItemArgs with a single templateType id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TEmailTemplateItemArgs: TEntityItemArgs
    {
        public TGuid templateType;
    }
}
