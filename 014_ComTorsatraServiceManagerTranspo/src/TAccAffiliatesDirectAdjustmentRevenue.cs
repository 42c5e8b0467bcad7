using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// A manual revenue adjustment applied to one webmaster.
    /// </summary>
    public class TAccAffiliatesDirectAdjustmentRevenue : TIdentifiableTransportObject
    {
        public TMoney adjustmentAmount;

        /// <summary>
        /// Nullable, so a missing date stays null instead of defaulting to DateTime.MinValue.
        /// </summary>
        public DateTime? adjustmentDate;

        public string reason;

        public TWebmaster webmaster;
    }
}
