using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common
{
    /// <summary>
    /// Designed to provide basic structure that would define any game from casino games dictionary.
    /// </summary>
    class BLGame
    {
        /// <summary>
        /// Holds the server's dictionary entry for the transport's game name.
        /// </summary>
        private readonly BLBaseGame game;
        public BLGame(TGameName transport, IServer server)
        {
            // The game is looked up once, here. Caption, GameName and Options all read this one
            // cached entry, while Table comes straight from the transport.
            game = SessionDataCache.Instance[server].GamesConfig.CasinoGamesDictionary[transport.gameName];
            Table = transport.tableName;
        }

        /// <summary>
        /// Game human readable caption.
        /// </summary>
        public string Caption { get { return game.Caption; } }

        /// <summary>
        /// Game technical caption.
        /// </summary>
        public string GameName { get { return game.Name; } }

        /// <summary>
        /// Technical game machine name from the database table (RTP_TB, Hist_..., Statistics_...table name with postfix).
        /// </summary>
        public string Table { get; }

        /// <summary>
        /// Gets set of game options.
        /// </summary>
        public System.Collections.Generic.IReadOnlyList<BLBaseGUID> Options { get { return game.Options; } }
    }
}
