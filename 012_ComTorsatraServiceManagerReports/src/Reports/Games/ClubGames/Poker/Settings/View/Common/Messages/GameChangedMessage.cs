/*
 * Immutable message describing a newly selected game: its name, type ID, type caption and whether
 * bad beat jackpot is enabled for it. All four values are set once in the constructor and exposed
 * read-only.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    internal class GameChangedMessage
    {
        public GameChangedMessage(string gameName, BLBaseGUID gameTypeId, string gameTypeCaption, bool isBbjEnabled)
        {
            IsBBJEnabled = isBbjEnabled;
            GameName = gameName;
            GameTypeId = gameTypeId;
            GameTypeCaption = gameTypeCaption;
        }

        public string GameName { get; }

        public BLBaseGUID GameTypeId { get; }

        public string GameTypeCaption { get; }

        public bool IsBBJEnabled { get; }
    }
}
