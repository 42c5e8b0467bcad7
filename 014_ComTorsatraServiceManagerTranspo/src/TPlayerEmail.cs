/*
 * Uploadable guid filter that adds an email mask string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerEmail : TUploadableFilterGuid
    {
        public string emailMask;
    }
}
