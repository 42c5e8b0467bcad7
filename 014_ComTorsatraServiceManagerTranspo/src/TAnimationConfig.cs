/*
 * Configures one animation with an enabled flag, a time in milliseconds, the chosen file's id,
 * name and bytes, and a default file id and name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAnimationConfig : TBaseTransportObject
    {
        public string defaultFileId;
        public string defaultFileName;
        public bool enabled;
        public byte[] fileContent;
        public string fileId;
        public string fileName;
        public long timeMillis;
    }
}
