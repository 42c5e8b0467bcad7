/*
 * Appearance section with icon-bearing tag settings for table attributes and tournament
 * attributes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameClientGamesFilterAppearance : TGameClientAppearanceSection
    {
        public TTagAppearanceWithIcon[] tableAttributes;
        public TTagAppearanceWithIcon[] tournamentAttributes;
    }
}
