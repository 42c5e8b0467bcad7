/*
 * Uploadable guid filter for logged sessions that adds a login mask string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TLoggedSessionPlayerLogin : TUploadableFilterGuid
    {
        public string mask;
    }
}
