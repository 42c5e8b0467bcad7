/*
 * A tag appearance plus raw icon bytes, which may be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTagAppearanceWithIcon: TTagAppearance
    {
        public byte[] iconData;
    }
}
