/*
 * Appearance section that carries an array of text formats.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameClientMyGamesHighlighting : TGameClientAppearanceSection
    {
        public TGameClientTextFormat[] formats;
    }
}
