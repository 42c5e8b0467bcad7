/*
 * Uploadable guid filter that adds a nickname mask string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGamerNickname : TUploadableFilterGuid
    {
        public string mask;
    }
}
