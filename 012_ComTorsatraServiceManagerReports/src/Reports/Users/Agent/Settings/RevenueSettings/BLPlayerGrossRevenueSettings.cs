/*
 * Editable player gross revenue part of the agent revenue settings: allowed player group ids plus
 * a list of per-program percents. It converts both from the transport and validates every percent
 * against its own range, then converts both back. The percents list is shared by reference with
 * anyone who reads Percents, so edits made through it are what CreateTransport sends.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings
{
    internal class BLPlayerGrossRevenueSettings : ITransportable<TPlayerGrossRevenueSettings>
    {
        private List<BLAgentGrossRevenuePercent> percents;

        public BLPlayerGrossRevenueSettings(
            TPlayerGrossRevenueSettings playerGrossRevenueSettings)
        {
            // A null id array becomes an empty list, matching the percents handling below.
            AllowedPlayerGroups = playerGrossRevenueSettings.allowedPlayerGroups != null
                ? TLConverterBase.GetGUIDsList(playerGrossRevenueSettings.allowedPlayerGroups)
                : new List<BLBaseGUID>();

            // Like the group list, a null percents array from the server yields an empty list.
            percents = playerGrossRevenueSettings.percents != null
                ? playerGrossRevenueSettings.percents
                    .Select(percent => new BLAgentGrossRevenuePercent(percent)).ToList()
                : new List<BLAgentGrossRevenuePercent>();
        }

        public IReadOnlyList<BLBaseGUID> AllowedPlayerGroups { get; set; }

        public List<BLAgentGrossRevenuePercent> Percents
        {
            get => percents;
            set => percents = value;
        }

        /// <summary>
        /// Errors are gathered in list order, so two out-of-range percents give two messages and an
        /// empty list gives none.
        /// </summary>
        public ICollection<string> Validate()
        {
            var errors = new List<string>();
            foreach (var percent in percents)
            {
                errors.AddRange(percent.Validate());
            }

            return errors;
        }
        
        /// <summary>
        /// AllowedPlayerGroups is enumerated directly, so it must be non-null when this runs.
        /// </summary>
        public TPlayerGrossRevenueSettings CreateTransport()
        {
            return new TPlayerGrossRevenueSettings
            {
                allowedPlayerGroups = AllowedPlayerGroups.Select(TLConverter.PrepareGuid).ToArray(),
                percents = TLConverter.PrepareBizObjectListToTransportArray<TAffiliatePercentParameter,
                    BLAgentGrossRevenuePercent>(percents),
            };
        }
    }
}
