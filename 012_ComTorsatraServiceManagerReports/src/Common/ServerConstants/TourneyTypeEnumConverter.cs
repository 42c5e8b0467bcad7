/*
 * Pairs four TourneyTypes enum values with the matching ids from BLTourneyTypes and passes that
 * table to the GuidEnumConverter base constructor.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    internal class TourneyTypeEnumConverter : GuidEnumConverter<TourneyTypes>
    {
        /// <summary>
        /// A collection initializer calls Add for each entry, so a repeated key would throw
        /// ArgumentException when the converter is built.
        /// </summary>
        public TourneyTypeEnumConverter(BLTourneyTypes tourneyTypeIds)
            : base(new Dictionary<TourneyTypes, BLBaseGUID>
            {
                { TourneyTypes.Regular, tourneyTypeIds.Regular },
                { TourneyTypes.SitAndGo, tourneyTypeIds.SitAndGo },
                { TourneyTypes.Live, tourneyTypeIds.Live },
                { TourneyTypes.Windfall, tourneyTypeIds.Windfall }
            }) { }
    }
}
