/*
 * Converts between the TGeneralClansSettings transport and the editable GeneralClansSettings in
 * both directions, for the four scalar settings. The initial balance is always converted, whether
 * or not the feature is on.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Settings.Transport
{
    class GeneralClansSettingsTransportConverter
    {
        public GeneralClansSettingsTransportConverter(TGeneralClansSettings transport, IServer server)
        {
            this.Settings = Create(transport);
        }

        public GeneralClansSettings Settings { get; }

        /// <summary>
        /// Maps the transport's enabled and newMembersMustBeApproved fields to EnableClans and
        /// NewClanMembersApproval, and the balance through GetDecimal.
        /// </summary>
        private static GeneralClansSettings Create(TGeneralClansSettings transport) =>
            new GeneralClansSettings
            {
                EnableClans = transport.enabled,
                NewClanMembersApproval = transport.newMembersMustBeApproved,
                GamesEnabled = transport.gamesEnabled,
                InitialClanBalance = transport.initialClanBalance.GetDecimal()
            };

        /// <summary>
        /// This is the reverse of Create; the balance goes back through PrepareDecimal.
        /// </summary>
        public static TGeneralClansSettings ConvertToTransport(GeneralClansSettings settings)
        {
            return new TGeneralClansSettings
            {
                enabled = settings.EnableClans,
                newMembersMustBeApproved = settings.NewClanMembersApproval,
                gamesEnabled = settings.GamesEnabled,
                initialClanBalance = settings.InitialClanBalance.PrepareDecimal()
            };
        }
    }
}
