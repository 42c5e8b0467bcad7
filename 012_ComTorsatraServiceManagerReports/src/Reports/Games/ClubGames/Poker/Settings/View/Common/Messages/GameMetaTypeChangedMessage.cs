/*
 * Immutable message carrying the GameMetaType that listeners should switch to after a change.
 */
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    internal class GameMetaTypeChangedMessage
    {
        public GameMetaTypeChangedMessage(GameMetaType gameMetaType)
        {
            GameMetaType = gameMetaType;
        }

        public GameMetaType GameMetaType { get; }
    }
}
