/*
 * Uploadable guid filter that adds an optional integer short id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGamerShortId : TUploadableFilterGuid
    {
        public int? shortId;
    }
}
