/*
 * Holds an expiration, given either as a fixed date or as a period counted in a unit identified by
 * a GUID, and converts it to and from the TExpiration transport. When a date is present it takes
 * precedence over the period in both directions, and only the date affects IsExpired.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
    internal class BLExpiration : ITransportable<TExpiration>
    {
        public BLExpiration()
        {
        }

        public BLExpiration(TExpiration? expiration)
        {
            // A null transport leaves all three values null.
            if (expiration is null)
                return;

            if (expiration.expirationDate != null)
            {
                ExpirationDate = TLConverter.GetDateTime(expiration.expirationDate);
            }
            else
            {
                ExpirationPeriodUnit = TLConverter.GetBaseGUID(expiration.expirationPeriodUnit);

                // An empty GUID is treated as no unit.
                if (ExpirationPeriodUnit != null && ExpirationPeriodUnit.Equals(BLBaseGUID.EmptyGuid))
                    ExpirationPeriodUnit = null;

                // The period is copied whenever the transport carries a unit field, including one
                // just cleared above as the empty GUID.
                if (expiration.expirationPeriodUnit != null)
                    ExpirationPeriod = expiration.expirationPeriod;
            }
        }

        public BLExpiration(BLExpiration expiration)
        {
            ExpirationDate = expiration.ExpirationDate;
            ExpirationPeriod = expiration.ExpirationPeriod;
            ExpirationPeriodUnit = expiration.ExpirationPeriodUnit;
        }

        public int? ExpirationPeriod { get; set; }
        public DateTime? ExpirationDate { get; set; }

        public BLBaseGUID? ExpirationPeriodUnit { get; set; }

        public bool IsExpired
        {
            get
            {
                // A period-based expiration never reports expired here. The date is compared with
                // the local current time from TimeZoneManager.
                var executionTime = TimeZoneManager.Instance.GetLocalNow();

                return ExpirationDate != null && ExpirationDate.Value < executionTime;
            }
        }

        public TExpiration CreateTransport()
        {
            var expiration = new TExpiration();

            if (ExpirationDate != null)
            {
                expiration.expirationDate = TLConverter.PrepareDateTime(ExpirationDate.Value.ExtendsToMinutes());
            }
            else if (ExpirationPeriod != null && ExpirationPeriodUnit != null)
            {
                expiration.expirationPeriod = ExpirationPeriod.Value;
                expiration.expirationPeriodUnit = TLConverter.PrepareGuid(ExpirationPeriodUnit);
            }


            return expiration;
        }

        /// <summary>
        /// Compares dates, then periods, then units; other must be non-null. Example: two instances
        /// without a date, each with period 3 and equal units, are equal, and two null units also
        /// count as equal.
        /// </summary>
        public bool Equals(BLExpiration other)
        {
            if (this == other)
            {
                return true;
            }
            if (((ExpirationDate == null) && (other.ExpirationDate == null)) || ((ExpirationDate.Equals(other.ExpirationDate)) && (ExpirationDate.Equals(other.ExpirationDate))))
            {
                if (((ExpirationPeriod == null) && (other.ExpirationPeriod == null)) || ((ExpirationPeriod.Equals(other.ExpirationPeriod)) && (ExpirationPeriod.Equals(other.ExpirationPeriod))))
                {
                    
                    if (ExpirationPeriodUnit == null && other.ExpirationPeriodUnit == null)
                        return true;

                    return ExpirationPeriodUnit != null && ExpirationPeriodUnit.Equals(other.ExpirationPeriodUnit);
                }
            }
            return false;
        }
    }
}
