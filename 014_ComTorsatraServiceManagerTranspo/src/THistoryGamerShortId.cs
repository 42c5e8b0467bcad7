/*
 * Uploadable guid filter for history records that adds an optional integer short id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class THistoryGamerShortId : TUploadableFilterGuid
    {
        public int? shortId;
    }
}
