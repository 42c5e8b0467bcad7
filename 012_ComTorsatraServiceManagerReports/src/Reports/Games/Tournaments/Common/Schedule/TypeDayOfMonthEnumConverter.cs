/*
 * Converts between TypeDayOfMonth values and the server GUIDs from BLDayOfMonthTypes. The lookup
 * table covers all five values and is built from the type set passed in.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    internal class TypeDayOfMonthEnumConverter : GuidEnumConverter<TypeDayOfMonth>
    {
        public TypeDayOfMonthEnumConverter(BLDayOfMonthTypes monthTypes) :
            base(new Dictionary<TypeDayOfMonth, BLBaseGUID>()
            {
                [TypeDayOfMonth.First] = monthTypes.First,
                [TypeDayOfMonth.Second] = monthTypes.Second,
                [TypeDayOfMonth.Third] = monthTypes.Third,
                [TypeDayOfMonth.Fourth] = monthTypes.Fourth,
                [TypeDayOfMonth.Last] = monthTypes.Last
            })
        {
        }
    }
}
