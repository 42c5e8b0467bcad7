/*
 * Carries an array of TTagAppearance values as one section of game client appearance data, with no
 * logic beyond TGameClientAppearanceSection.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameClientTournamentStatusColoring : TGameClientAppearanceSection
    {
        public TTagAppearance[] statuses;
    }
}
