/*
 * Appearance section holding an array of tile image appearance tags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameClientTileImagesHighlighting : TGameClientAppearanceSection
    {
        public TTileImageAppearance[] tags;
    }
}
