/*
 * Appearance section with icon-bearing tag settings for custom tags, table attributes and
 * tournament attributes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameClientGamesInListHighlighting : TGameClientAppearanceSection
    {
        public TTagAppearanceWithIcon[] customTags;
        public TTagAppearanceWithIcon[] tableAttributes;
        public TTagAppearanceWithIcon[] tournamentAttributes;
    }
}
