/*
 * Converts a quick seat category between transport and model form. The constructor converts at
 * once and exposes the result. ConvertToTransport goes the other way, writing the id and the
 * blocks converted by the block converter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Transport
{
    internal class QuickSeatCategoryTransportConverter
    {
        #region Constructors

        public QuickSeatCategoryTransportConverter(TQuickSeatCategory transport, IServer server)
            => QuickSeatCategory = Create(transport, GetSessionData(server));

        #endregion Constructors

        #region Converter

        /// <summary>
        /// Both directions take session data from the shared per-server cache, so they use the same
        /// constant tables.
        /// </summary>
        private static BLSessionData GetSessionData(IServer server) => SessionDataCache.Instance[server];

        public QuickSeatCategory QuickSeatCategory { get; }

        private static QuickSeatCategory Create(TQuickSeatCategory transport, BLSessionData sessionData)
        {
            // The category itself comes from the session data's category table by GUID; only the
            // blocks come from the transport object.
            var quickSeatCategoryId = transport.guid.GetBaseGUID();
            return new QuickSeatCategory(
                sessionData.QuickSeatCategories[quickSeatCategoryId], 
                transport.blocks.Create(sessionData));
        }
        
        #endregion Converter

        #region TransportConverter

        public static TQuickSeatCategory ConvertToTransport(QuickSeatCategory quickSeatCategory, IServer server)
        {
            return new TQuickSeatCategory
            {
                guid = quickSeatCategory.Id.PrepareGuid(),
                blocks = quickSeatCategory.QuickSeatBlocks.ConvertToTransport(GetSessionData(server))
            };
        }

        #endregion TransportConverter
    }
}
