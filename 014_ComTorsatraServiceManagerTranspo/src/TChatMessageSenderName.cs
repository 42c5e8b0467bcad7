/*
 * Uploadable guid filter that adds a sender name mask string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TChatMessageSenderName : TUploadableFilterGuid
    {
        public string mask;
    }
}
