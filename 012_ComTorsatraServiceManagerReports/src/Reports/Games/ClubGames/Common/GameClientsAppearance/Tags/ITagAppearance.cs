/*
 * Read-only contract for a tag appearance: its TagType and the tag text.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags
{
    internal interface ITagAppearance
    {
        TagType Type { get; }

        string Tag { get; }
    }
}
