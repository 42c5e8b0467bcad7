/*
 * Wraps a byte array, storing it and returning it as is, without copying.
 */
namespace Com.Torsatra.ServiceManager.BaseUI
{
    public class ImageData
    {
        private readonly byte[] content;

        public ImageData(byte[] content)
        {
            this.content = content;
        }

        public byte[] Content
        {
            get { return content; }
        }
    }
}
