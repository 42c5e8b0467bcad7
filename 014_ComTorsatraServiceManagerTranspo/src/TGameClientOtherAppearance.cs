/*
 * Appearance section that adds a single TGuid, levelsVisibilty.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameClientOtherAppearance : TGameClientAppearanceSection
    {
        public TGuid levelsVisibilty;
    }
}
