/*
 * Uploadable guid filter for history records that adds a login mask string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class THistoryGamerLogin : TUploadableFilterGuid
    {
        public string mask;
    }
}
