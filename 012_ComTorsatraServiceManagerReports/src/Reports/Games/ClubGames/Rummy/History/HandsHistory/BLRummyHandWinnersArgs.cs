/*
 * Carries a table id and a collection of hand ids and turns them into the transport filter that
 * asks for those hands' winners.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
    internal class BLRummyHandWinnersArgs : ITransportable<TRummyHandWinnersFilter>
    {
       /// <summary> Идентификатор таблицы</summary>
        private readonly BLBaseGUID tableId;

      /// <summary> Список идентификаторов раздач</summary>
        private readonly ICollection<BLBaseGUID> idList;


        public BLRummyHandWinnersArgs(BLBaseGUID tableId, ICollection<BLBaseGUID> idList)
        {
            this.tableId = tableId;
            this.idList = idList;
        }

        /// <summary>
        /// Builds a new transport object on each call; the stored collection is held by reference,
        /// so later changes to it show up in the next call.
        /// </summary>
        public TRummyHandWinnersFilter
        CreateTransport()
        {
            return new TRummyHandWinnersFilter
            {
                tableId = TLConverter.PrepareGuid(tableId),
                idList = TLConverter.PrepareGUIDArray(idList)
            };
        }
    }
}
