/*
 * Immutable record of one appearance section's display name, tooltip and visibility, all fixed by
 * the constructor and exposed through get-only properties.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance;

class AppearanceSection
{
    public AppearanceSection(string nameSection, string tooltip, bool visible)
    {
        NameSection = nameSection;
        Tooltip = tooltip;
        Visible = visible;
    }

    public string NameSection
    {
        get;
    }

    public string Tooltip
    {
        get;
    }

    public bool Visible
    {
        get;
    }
}
