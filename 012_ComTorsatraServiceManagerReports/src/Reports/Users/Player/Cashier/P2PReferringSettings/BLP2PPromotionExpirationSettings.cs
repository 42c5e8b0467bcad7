/*
 * An expiration rule for a referral promotion: a period unit, a count of periods, a reference
 * number and a reference type, copied to and from TP2pPromotionExpirationSettings.
 * BLBaseP2PPromotionSetting owns an optional instance and calls CreateTransport on it while
 * filling its own transport.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    internal class BLP2PPromotionExpirationSettings : ITransportable<TP2pPromotionExpirationSettings>
    {
        private BLBaseGUID periodUnit;
        private int periods;
        private int reference;
        private BLBaseGUID referenceType;

        /// <summary>
        /// Leaves every field at its default, so an unedited instance has zero periods and a zero
        /// reference.
        /// </summary>
        public BLP2PPromotionExpirationSettings()
        {
        }

        public BLP2PPromotionExpirationSettings(TP2pPromotionExpirationSettings transport)
        {
            this.periodUnit = TLConverter.GetBaseGUID(transport.periodUnit);
            this.periods = transport.periods;
            // A null reference in the transport becomes 0, and CreateTransport then sends 0. Null
            // therefore does not survive a round trip: reference null in, 0 out.
            this.reference = transport.reference ?? 0;
            this.referenceType = TLConverter.GetBaseGUID(transport.referenceType);
        }

        public BLBaseGUID PeriodUnit
        {
            get
            {
                return this.periodUnit;
            }
            set
            {
                this.periodUnit = value;
            }
        }

        public int Periods
        {
            get
            {
                return this.periods;
            }
            set
            {
                this.periods = value;
            }
        }

        public int Reference
        {
            get
            {
                return this.reference;
            }
            set
            {
                this.reference = value;
            }
        }

        public BLBaseGUID ReferenceType
        {
            get
            {
                return this.referenceType;
            }
            set
            {
                this.referenceType = value;
            }
        }

        /// <summary>
        /// The two GUIDs go through TLConverter.PrepareGuid, while the period count and reference
        /// are copied as plain integers.
        /// </summary>
        public TP2pPromotionExpirationSettings CreateTransport()
        {
            return new TP2pPromotionExpirationSettings
            {
                periodUnit = TLConverter.PrepareGuid(this.periodUnit), 
                periods = this.periods, 
                reference = this.reference, 
                referenceType = TLConverter.PrepareGuid(this.referenceType)
            };
        }
    }
}
