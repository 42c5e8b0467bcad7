/*
 * Editable pay-per-acquisition part of the agent revenue settings: a list of allowed player group
 * ids and a percent. It converts both from the transport and lets the presenter replace them. It
 * checks the percent range and converts both values back into a new transport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings
{
    internal class BLPayPerAcquisitionSettings : ITransportable<TPayPerAcquisitionSettings>
    {
        private decimal MIN_PERCENT = 0;
        private decimal MAX_PERCENT = 100;
        private const string PERCENTS_ERROR = "Deposit pecent must be between {0} and {1}";

        public BLPayPerAcquisitionSettings(
            TPayPerAcquisitionSettings payPerAcquisitionSettings)
        {
            // A null id array from the server becomes an empty list, so CreateTransport can
            // enumerate it as long as no caller assigns null later.
            AllowedPlayerGroups = payPerAcquisitionSettings.allowedPlayerGroups != null
                ? TLConverterBase.GetGUIDsList(payPerAcquisitionSettings.allowedPlayerGroups)
                : new List<BLBaseGUID>();

            Percent = TLConverter.GetDecimal(payPerAcquisitionSettings.percent);
        }

        public IReadOnlyList<BLBaseGUID> AllowedPlayerGroups { get; set; }

        public decimal Percent { get; set; }

        public ICollection<string> Validate()
        {
            ICollection<string> errors = new List<string>();
            // Bounds are inclusive 0 to 100: for example, 100 passes, while -0.5 yields one
            // message with both bounds filled in. Unlike gross revenue percents, no
            // server-supplied limits apply here.
            if (Percent < MIN_PERCENT || Percent > MAX_PERCENT)
                errors.Add(string.Format(PERCENTS_ERROR, MIN_PERCENT, MAX_PERCENT));
            return errors;
        }


        public TPayPerAcquisitionSettings CreateTransport()
        {
            return new TPayPerAcquisitionSettings
            {
                allowedPlayerGroups = AllowedPlayerGroups.Select(TLConverter.PrepareGuid).ToArray(),
                percent = TLConverter.PrepareDecimal(Percent),
            };
        }
    }
}
