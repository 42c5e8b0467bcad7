/*
 * Uploadable guid filter that adds a login mask string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerLogin : TUploadableFilterGuid
    {
        public string loginMask;
    }
}
