/*
 * Maps each of the eight quick seat block fields to the id the server assigned to it. The mapping
 * is given to the generic id-to-enum converter base, so fields are translated by those ids rather
 * than by fixed values. Each converter instance uses the ids from the QuickSeatBlockFieldIds
 * object passed to its constructor.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config
{
    public class QuickSeatBlockFieldEnumConverter : GuidEnumConverter<QuickSeatBlockField>
    {
        public QuickSeatBlockFieldEnumConverter(QuickSeatBlockFieldIds quickSeatBlockFieldIds) : base(new Dictionary<QuickSeatBlockField, BLBaseGUID>()
        {
            {
                QuickSeatBlockField.Banner, quickSeatBlockFieldIds.Banner
            },
            {
                QuickSeatBlockField.Description, quickSeatBlockFieldIds.Description
            },
            {
                QuickSeatBlockField.Header, quickSeatBlockFieldIds.Header
            },
            {
                QuickSeatBlockField.Game, quickSeatBlockFieldIds.Game
            },
            {
                QuickSeatBlockField.NumberOfGames, quickSeatBlockFieldIds.NumberOfGames
            },
            {
                QuickSeatBlockField.Seats, quickSeatBlockFieldIds.Seats
            },
            {
                QuickSeatBlockField.Stakes, quickSeatBlockFieldIds.Stakes
            },
            {
                QuickSeatBlockField.TournamentBuyInCost, quickSeatBlockFieldIds.TournamentBuyInCost
            }
        })
        {
        }
    }
}
