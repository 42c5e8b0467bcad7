/*
 * Maps lottery contest parameters between the transport TLotteryParameters and the model
 * LotteryContestSettingParameters. Create passes the core fields to the model's constructor,
 * copies the rest in an initializer, and attaches points multipliers only when the transport
 * carries them. CreateTransport writes every field back, multipliers included. Points-table rows
 * go through the private overloads one at a time and keep their order. Decimals and ids pass
 * through the TLConverter helpers in both directions.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Lottery;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// Converts lottery contest parameters between the server's transport form and the editor's
    /// model, in both directions.
    /// </summary>
    internal static class LotteryParametersTransportConverter
    {
        public static LotteryContestSettingParameters Create(TLotteryParameters transport, IServer server)
        {
            // The points table is turned into model rows first, so the constructor receives a
            // finished list.
            var contestSettingParameters =
                new LotteryContestSettingParameters(
                    transport.minThreeActivePlayers,
                    TLConverter.GetDecimal(transport.minRake),
                    transport.pointsTable.Select(Create).ToList(),
                    transport.dayOfTheWeekToDraw)
                {
                    ParticipantsShouldBeTrusted = transport.participantsShouldBeTrusted,
                    TicketNumberPrefix = transport.ticketNumberPrefix,
                    MinHoleCardsUsed = transport.minHoleCardsUsed,
                    MaxTicketsLimit = transport.maxTicketsLimit
                };
            // When the multipliers field is null, the model keeps whatever multipliers its
            // constructor set.
            if (transport.multipliersByHighStakes != null)
            {
                contestSettingParameters.SetPointsMultipliers(
                    PointsMultipliersTransportConverter.Create(transport.multipliersByHighStakes));
            }
            return contestSettingParameters;
        }

        public static TLotteryParameters CreateTransport(LotteryContestSettingParameters contestSettingParameters)
        {
            // Unlike Create, this always writes the multipliers, using whatever
            // PointsMultipliers.CreateTransport returns.
            return new TLotteryParameters
            {
                dayOfTheWeekToDraw = contestSettingParameters.DayOfTheWeekToDraw,
                maxTicketsLimit = contestSettingParameters.MaxTicketsLimit,
                minHoleCardsUsed = contestSettingParameters.MinHoleCardsUsed,
                minRake = TLConverter.PrepareDecimal(contestSettingParameters.MinRake),
                minThreeActivePlayers = contestSettingParameters.MinThreeActivePlayers,
                multipliersByHighStakes = contestSettingParameters.PointsMultipliers.CreateTransport(),
                participantsShouldBeTrusted = contestSettingParameters.ParticipantsShouldBeTrusted,
                pointsTable = contestSettingParameters.PointsTable.Select(CreateTransport).ToArray(),
                ticketNumberPrefix = contestSettingParameters.TicketNumberPrefix
            };
        }

        /// <summary>
        /// Create uses this as a method group for each transport row. Ids come in through
        /// TLConverterBase.GetBaseGUID and go back out through TLConverter.PrepareGuid.
        /// </summary>
        private static LotteryPointsTableRow Create(TLotteryPointsTableRow transport)
        {
            return new LotteryPointsTableRow(TLConverterBase.GetBaseGUID(transport.combination),
                transport.ticketsForLoss, transport.ticketsForWin);
        }

        /// <summary>
        /// Nullable ticket counts are copied as they are, so a null count for a loss or a win stays
        /// null in both directions.
        /// </summary>
        private static TLotteryPointsTableRow CreateTransport(LotteryPointsTableRow row)
        {
            return new TLotteryPointsTableRow
            {
                combination = TLConverter.PrepareGuid(row.Combination),
                ticketsForLoss = row.TicketsForLoss,
                ticketsForWin = row.TicketsForWin
            };
        }
    }
}
