/*
 * One statistics row holding a parameter's name, value and description plus an optional header
 * level, all copied unchanged from a TNumberStatistics transport object. It is the only row type
 * BLStatisticsRecords builds.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    internal class BLNumberStatistics : BLBaseStatisticsRecord
    {
        private readonly string parameterName;
        private readonly string parameterValue;
        private readonly string parameterDescription;
        /// <summary>
        /// Nullable, so a row without a header level keeps null rather than a default number.
        /// </summary>
        private readonly int? headerLevel;

        /// <summary>
        /// The transport must be non-null, and every field is read from it with no conversion.
        /// </summary>
        public BLNumberStatistics(TNumberStatistics transport)
        {
            parameterName = transport.parameterName;
            parameterValue = transport.parameterValue;
            parameterDescription = transport.parameterDescription;
            headerLevel = transport.headerLevel;
        }

        public string ParameterName
        {
            get
            {
                return parameterName;
            }
        }

        public string ParameterValue
        {
            get
            {
                return parameterValue;
            }
        }

        public string ParameterDescription
        {
            get
            {
                return parameterDescription;
            }
        }

        public int? HeaderLevel
        {
            get
            {
                return headerLevel;
            }
        }
    }
}
