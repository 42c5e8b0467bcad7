/*
 * Text format from TGameClientTextFormat, bound to one tag string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTagAppearance: TGameClientTextFormat
    {
        public string tag;
    }
}
