/*
 * Uploadable guid filter for history records that adds a nickname mask string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class THistoryGamerNickname : TUploadableFilterGuid
    {
        public string mask;
    }
}
