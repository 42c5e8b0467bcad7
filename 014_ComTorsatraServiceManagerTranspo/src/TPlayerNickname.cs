/*
 * Filter value that adds a nickname mask to the inherited filter guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerNickname : TUploadableFilterGuid
    {
        public string nickNameMask;
    }
}
