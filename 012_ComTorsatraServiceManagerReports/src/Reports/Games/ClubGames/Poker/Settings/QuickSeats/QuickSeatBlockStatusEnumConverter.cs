/*
 * Maps the two quick-seat block statuses to server GUIDs taken from the ids object passed in, and
 * hands the map to GuidEnumConverter. The initializer uses Dictionary.Add, so a repeated status
 * key would throw ArgumentException at construction.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats
{
    internal class QuickSeatBlockStatusEnumConverter : GuidEnumConverter<QuickSeatBlockStatus>
    {
        public QuickSeatBlockStatusEnumConverter(QuickSeatBlockStatusIds quickSeatBlockStatusIds) 
            : base(new Dictionary<QuickSeatBlockStatus, BLBaseGUID>
            {
                {QuickSeatBlockStatus.Inactive, quickSeatBlockStatusIds.Inactive },
                {QuickSeatBlockStatus.Active, quickSeatBlockStatusIds.Active },
                
            })
        {

        }
    }
}
