/*
 * Holds five registration info group type codes as BLBaseGUID values, filled by Init from a
 * TRegistrationInfoGroupTypes transport object rather than by a constructor. Until Init runs,
 * every property returns null, so callers must call Init before reading.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLRegistrationInfoGroupTypes
    {
        /// <summary>
        /// These fields are public and writable, so code outside the class can replace a value
        /// directly. The lowercase properties only read them.
        /// </summary>
        public BLBaseGUID _declineReasonType;
        public BLBaseGUID _email;
        public BLBaseGUID _fullName;
        public BLBaseGUID _ipAddress;
        public BLBaseGUID _paymentSystem;

        public BLBaseGUID declineReasonType
        {
            get { return _declineReasonType; }
        }

        public BLBaseGUID email
        {
            get { return _email; }
        }

        public BLBaseGUID fullName
        {
            get { return _fullName; }
        }

        public BLBaseGUID ipAddress
        {
            get { return _ipAddress; }
        }

        public BLBaseGUID paymentSystem
        {
            get { return _paymentSystem; }
        }

        /// <summary>
        /// Calling Init again replaces all five values with new wrappers from the given object. A
        /// null argument throws on the first read, before any field changes.
        /// </summary>
        public void Init(TRegistrationInfoGroupTypes types)
        {
            _declineReasonType = new BLBaseGUID(0, types.declineReasonType);
            _email = new BLBaseGUID(0, types.email);
            _fullName = new BLBaseGUID(0, types.fullName);
            _ipAddress = new BLBaseGUID(0, types.ipAddress);
            _paymentSystem = new BLBaseGUID(0, types.paymentSystem);
        }
    }
}
