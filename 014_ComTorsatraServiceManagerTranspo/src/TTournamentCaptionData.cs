using System;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    ///    Tournament caption
    /// </summary>
    public class TTournamentCaptionData : TCaptionData
    {
        /// <summary>
        ///    Cost
        /// </summary>
        public TPocketMoney cost;
        /// <summary>
        ///    Name
        /// </summary>
        public string name;
        /// <summary>
        ///    Start date
        /// </summary>
        public DateTime? startDate;
        /// <summary>
        ///    Tournament type
        /// </summary>
        public TGuid tourneyType;
    }
}
