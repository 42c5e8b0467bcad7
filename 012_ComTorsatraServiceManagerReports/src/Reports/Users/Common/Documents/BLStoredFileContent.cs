using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Documents
{
    /// <summary>
    /// The bytes of a file kept on the server: a player document's content or an exported file.
    /// </summary>
    internal class BLStoredFileContent
    {
        public BLStoredFileContent(byte[] content)
        {
            Content = content;
        }

        protected BLStoredFileContent(TPlayerDocument document, IServer server)
            : this(document.content)
        {
        }

        public byte[] Content { get; }
    }
}
