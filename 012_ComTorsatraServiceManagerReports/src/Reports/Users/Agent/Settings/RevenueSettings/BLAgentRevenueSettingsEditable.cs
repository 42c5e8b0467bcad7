/*
 * Editable form of an agent's revenue settings, splitting the transport into pay-per-acquisition
 * settings and player gross revenue settings. Both parts are created once in the constructor and
 * exposed by reference, so the presenter changes them in place. Validate and CreateTransport then
 * read whatever values the parts hold at that moment.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings
{
    internal class BLAgentRevenueSettingsEditable : ITransportable<TAgentRevenueSettings>
    {
        private readonly BLPayPerAcquisitionSettings payPerAcquisitionSettings;
        private readonly BLPlayerGrossRevenueSettings playerGrossRevenueSettings;

        protected BLAgentRevenueSettingsEditable(
            TAgentRevenueSettings agentRevenueSettings, 
            IServer server)
        {
            payPerAcquisitionSettings =
                new BLPayPerAcquisitionSettings(agentRevenueSettings.payPerAcquisitionSettings);
            playerGrossRevenueSettings =
                 new BLPlayerGrossRevenueSettings(agentRevenueSettings.playerGrossRevenueSettings);
        }

        public BLPayPerAcquisitionSettings PayPerAcquisitionSettings => payPerAcquisitionSettings;
        
        public BLPlayerGrossRevenueSettings PlayerGrossRevenueSettings => playerGrossRevenueSettings;

        /// <summary>
        /// Pay-per-acquisition messages come first, then one message per out-of-range gross revenue
        /// percent; an empty result means valid.
        /// </summary>
        public ICollection<string> Validate()
        {
            var errors = new List<string>();
            errors.AddRange(payPerAcquisitionSettings.Validate());
            errors.AddRange(playerGrossRevenueSettings.Validate());
            return errors;
        }
        
        /// <summary>
        /// Builds fresh transport objects from the current values on each call.
        /// </summary>
        public TAgentRevenueSettings CreateTransport()
        {
            return new TAgentRevenueSettings
            {
                payPerAcquisitionSettings = payPerAcquisitionSettings.CreateTransport(),
                playerGrossRevenueSettings = playerGrossRevenueSettings.CreateTransport()
            };
        }

    }
}
