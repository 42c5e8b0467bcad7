/*
 * Carries the arguments for setting visibility on several contests in one call, and converts them
 * to TSetContestVisibilityArgs. The GUID collection is converted to the transport array with
 * TLConverter.PrepareGUIDArray, and the visibility flag is copied as it is.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    /// <summary>
    /// Аргументы для сервиса SetContestVisibility()
    /// </summary>
    internal class SetContestVisibilityArgs : ITransportable<TSetContestVisibilityArgs>
    {
        #region Static and Readonly Fields

        /// <summary>
        /// Holds the GUIDs of every contest to change; HideShowContestFromWebsiteAction passes one
        /// for each selected row.
        /// </summary>
        private readonly ICollection<BLBaseGUID> leaderboardGuids;

        /// <summary>
        /// One visibility value that applies to all the listed contests.
        /// </summary>
        private readonly bool visible;

        #endregion

        #region Constructors

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="leaderboardGuids">Идентификаторы игр.</param>
        /// <param name="visible">Видимость.</param>
        public SetContestVisibilityArgs(ICollection<BLBaseGUID> leaderboardGuids, bool visible)
        {
            this.leaderboardGuids = leaderboardGuids;
            this.visible = visible;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the transport object sent with SET_CONTEST_VISIBILITY.
        /// </summary>
        public TSetContestVisibilityArgs CreateTransport()
        {
            return new TSetContestVisibilityArgs
                       {
                           contestGuids = TLConverter.PrepareGUIDArray(this.leaderboardGuids),
                           visible = this.visible
                       };
        }

        #endregion
    }
}
