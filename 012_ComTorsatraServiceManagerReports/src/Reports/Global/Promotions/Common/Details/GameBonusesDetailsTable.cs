/*
 * Wraps a game-bonus details message as a report table. Each transport record becomes a
 * GameBonusesDetailsRecord that holds a count for one bonus status, kept in message order.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details
{
    internal class GameBonusesDetailsRecord
    {
        public GameBonusesDetailsRecord(TGameBonusesDetailsRecord gameBonusesDetailsRecord)
        {
            Count = gameBonusesDetailsRecord.count;
            GameBonusStatus = gameBonusesDetailsRecord.gameBonusStatus;
        }

        public int Count { get; }
        public string GameBonusStatus { get; }
    }

    internal class GameBonusesDetailsTable : IPromotionDetailsTable
    {
        public GameBonusesDetailsTable(TGameBonusesDetailsTable gameBonusesDetailsTable)
        {
            // Records are converted into a list at construction, and only that list is stored, not
            // the transport table.
            GameBonusesDetailsRecords = gameBonusesDetailsTable.records.Select(record => new GameBonusesDetailsRecord(record)).ToList();
        }

        public IReadOnlyList<GameBonusesDetailsRecord> GameBonusesDetailsRecords { get; }
    }
}
