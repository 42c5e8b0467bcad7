/*
 * Filter value that adds a nullable integer short id to the inherited filter guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerShortId : TUploadableFilterGuid
    {
        public int? shortId;
    }
}
